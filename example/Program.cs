/*
 * Plays a fixed script on one Scena and prints what each step leaves: two animation states, each
 * clocked in 0.1 s frames until no coroutine runs, then a jump, two HP hits and a spear turn and
 * throw. Each step starts from what the step before it left.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using STAN = AnimacjaDzikiego.STAN_ANIMACJI;

Scena scena = new Scena();
foreach (STAN stan in new[] { STAN.BIEG, STAN.CZEKAJ })
{
    scena.dzik.StanAnimacji = stan;
    float start = Engine.time;
    // Ends only once every coroutine has finished, so the printed time is how long the state
    // change kept one running.
    while (Engine.RunningCoroutines > 0)
    {
        Engine.Frame(0.1f);
    }
    Animator a = scena.animator;
    Console.WriteLine($"{stan}: Mnoznik predkosci {a.GetFloat("Mnoznik predkosci")} po {Engine.time - start:F1} s; " +
        $"Bieg {a.GetBool("Bieg")}, Spacer {a.GetBool("Spacer")}, Czolganie {a.GetBool("Czolganie")}, Limit3 {a.GetBool("Limit3")}, Rzut {a.GetInteger("Rzut")}");
}
scena.bohater.Skok();
Console.WriteLine($"Skok: pozycja bohatera {scena.bohater.transform.position}");
foreach (float ile in new[] { 30f, 100f })
{
    scena.pasek.ZabierzHP(ile);
    Console.WriteLine($"ZabierzHP({ile}): hp {scena.pasek.hp}, fillAmount {scena.pasek.GetComponent<Image>().fillAmount}");
}
GameObject dzida = scena.dzida;
scena.dzik.eventsObrocDzide();
Console.WriteLine($"eventsObrocDzide: obrot dzidy {dzida.transform.eulerAngles}");
scena.bohater.Rzucaj();
scena.dzik.eventsRzucaj();
Console.WriteLine($"Rzut: rodzic {dzida.transform.parent?.gameObject.name ?? "brak"}, useGravity {dzida.GetComponent<Rigidbody>().useGravity}, " +
    $"fRuch {dzida.GetComponent<RuchDzidy>().fRuch}, ghostDzida {scena.ghostDzida.activeSelf}, Dzida {scena.zapasowaDzida.activeSelf}, obrot {dzida.transform.eulerAngles}");
