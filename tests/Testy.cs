/*
 * Checks the game's scripts through Scena, which xUnit builds afresh for each test through the
 * field initializer, so NewScene drops the previous test's objects and coroutines. Parallel runs
 * are off because Engine keeps the clock, objects and coroutines in static fields shared by every
 * test. The clock test advances time with Klatki and reads the speed multiplier, while the others
 * call one method or event and check what it changed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using STAN = AnimacjaDzikiego.STAN_ANIMACJI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Testy
{
    readonly Scena scena = new Scena();

    float Mnoznik => scena.animator.GetFloat("Mnoznik predkosci");

    /// <summary>
    /// Each frame is 0.1 s, so Klatki(10) is one second of clock.
    /// </summary>
    static void Klatki(int ile)
    {
        for (int i = 0; i < ile; i++)
        {
            Engine.Frame(0.1f);
        }
    }

    [Fact]
    public void StanAnimacjiUstawiaFlagiAnimatora()
    {
        Animator a = scena.animator;
        string Flagi() => $"{a.GetBool("Czolganie")} {a.GetBool("Bieg")} {a.GetBool("Spacer")} {a.GetBool("Limit3")} {a.GetInteger("Rzut")}";
        // Each row runs after the one before, so it also checks that a new state clears the last
        // state's flags; they read Czolganie, Bieg, Spacer, Limit3, Rzut.
        foreach ((STAN stan, string flagi) in new[] {
            (STAN.BIEG, "False True False True 0"), (STAN.SPACER, "False False True True 0"),
            (STAN.CZOLGANIE, "True False False False 0"), (STAN.RZUT, "False False False False 1"),
            (STAN.SKOK, "False False False False 1"), (STAN.CZEKAJ, "False False False False 0") })
        {
            scena.dzik.StanAnimacji = stan;
            Assert.Equal(stan, scena.dzik.StanAnimacji);
            Assert.Equal(flagi, Flagi());
        }
    }

    [Fact]
    public void ZegarDoprowadzaMnoznikDoPredkosciStanu()
    {
        scena.dzik.StanAnimacji = STAN.SPACER;
        Klatki(40);
        // 4.0 s of SPACER is not enough to reach 5, while 5.1 s is, so the ramp ends between them.
        Assert.NotEqual(5f, Mnoznik);
        Klatki(11);
        Assert.Equal(5f, Mnoznik);
        scena.dzik.StanAnimacji = STAN.BIEG;
        Klatki(20);
        float przedZmiana = Mnoznik;
        // Two seconds of BIEG from 5 end near 7.1, about 1.05 a second, and one second of
        // CZOLGANIE then takes off about 1.1.
        Assert.InRange(przedZmiana, 7.05f, 7.15f);
        scena.dzik.StanAnimacji = STAN.CZOLGANIE;
        Klatki(10);
        Assert.InRange(Mnoznik, przedZmiana - 1.15f, przedZmiana - 1.05f);
        Klatki(40);
        Assert.Equal(2.5f, Mnoznik);
    }

    [Fact]
    public void SkokPodnosiBohatera()
    {
        scena.bohater.Skok();
        Assert.Equal(new Vector3(0f, scena.bohater.wysSkoku, 0f), scena.bohater.transform.position);
    }

    [Fact]
    public void ZabierzHPUstawiaPasek()
    {
        scena.pasek.ZabierzHP(30f);
        Assert.Equal(70f, scena.pasek.hp);
        Assert.Equal(0.7f, scena.pasek.GetComponent<Image>().fillAmount);
        scena.pasek.ZabierzHP(100f);
        // hp is not clamped and goes below zero, while Image clamps fillAmount to 0.
        Assert.Equal(-30f, scena.pasek.hp);
        Assert.Equal(0f, scena.pasek.GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void RzutZCzekajWypuszczaObroconaDzide()
    {
        KolizjeZasoby bron = GameObject.Find("Bron").GetComponent<KolizjeZasoby>();
        scena.dzik.eventsObrocDzide();
        Assert.Equal(new Vector3(0f, 0f, 90f), scena.dzida.transform.eulerAngles);
        scena.bohater.Rzucaj();
        scena.dzik.eventsRzucaj();
        Assert.Null(scena.dzida.transform.parent);
        Assert.True(scena.dzida.GetComponent<Rigidbody>().useGravity);
        Assert.True(scena.dzida.GetComponent<RuchDzidy>().fRuch);
        Assert.Null(bron.BronObracana);
        Assert.False(scena.ghostDzida.activeSelf);
        Assert.True(scena.zapasowaDzida.activeSelf);
        // The thrown spear takes the hand's rotation, replacing the 90° z turn from
        // eventsObrocDzide.
        Assert.Equal(scena.reka.transform.eulerAngles, scena.dzida.transform.eulerAngles);
    }

    [Fact]
    public void PozaCzekajIRzutZdarzeniaNicNieRobia()
    {
        // Outside CZEKAJ, Rzucaj leaves the state and Rzut alone, and both events leave the spear
        // unturned and held.
        scena.dzik.StanAnimacji = STAN.BIEG;
        scena.bohater.Rzucaj();
        Assert.Equal(STAN.BIEG, scena.dzik.StanAnimacji);
        Assert.Equal(0, scena.animator.GetInteger("Rzut"));
        scena.dzik.eventsObrocDzide();
        scena.dzik.eventsRzucaj();
        Assert.Equal(new Vector3(), scena.dzida.transform.eulerAngles);
        Assert.NotNull(scena.dzida.transform.parent);
        Assert.False(scena.dzida.GetComponent<RuchDzidy>().fRuch);
    }
}
