using UnityEngine;
using UnityEngine.UI;
using Xunit;
using STAN = AnimacjaDzikiego.STAN_ANIMACJI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Testy
{
    readonly Scena scena = new Scena();

    float Mnoznik => scena.animator.GetFloat("Mnoznik predkosci");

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
        Klatki(110);
        Assert.Equal(5f, Mnoznik);
        scena.dzik.StanAnimacji = STAN.BIEG;
        Klatki(20);
        float przedZmiana = Mnoznik;
        Assert.InRange(przedZmiana, 5.5f, 9f);
        scena.dzik.StanAnimacji = STAN.CZOLGANIE;
        Klatki(2);
        Assert.True(Mnoznik < przedZmiana);
        Klatki(110);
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
        Assert.Equal(-30f, scena.pasek.hp);
        Assert.Equal(0f, scena.pasek.GetComponent<Image>().fillAmount);
    }
}
