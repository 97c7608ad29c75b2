/*
 * Builds one run's hierarchy in code: a hero with a CharacterController, a DzikLudek child
 * carrying the Animator and AnimacjaDzikiego, and under it a hand turned 90° about y that holds a
 * weapon with the spear, a ghost spear and a hidden spare spear, plus a separate health bar.
 * Engine.NewScene comes first, so each Scena drops the objects and coroutines of the last one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the engine would load, in a new scene of the stand-in.
/// </summary>
public class Scena
{
    public RuchBohatera bohater;
    public AnimacjaDzikiego dzik;
    public Animator animator;
    public GameObject reka, dzida, ghostDzida, zapasowaDzida;
    public pasekZycia pasek;

    public Scena()
    {
        Engine.NewScene();
        GameObject hero = new GameObject("Bohater");
        bohater = hero.AddComponent<RuchBohatera>();
        bohater.kontroler = hero.AddComponent<CharacterController>();
        GameObject dzikLudek = Dziecko("DzikLudek", hero);
        // Added before AnimacjaDzikiego, whose Awake, if it has one, AddComponent runs at once.
        animator = dzikLudek.AddComponent<Animator>();
        dzik = dzikLudek.AddComponent<AnimacjaDzikiego>();
        dzik.StanAnimacji = AnimacjaDzikiego.STAN_ANIMACJI.CZEKAJ;
        reka = Dziecko("Reka", dzikLudek);
        reka.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        GameObject bron = Dziecko("Bron", reka);
        dzida = Dziecko("DzidaWRece", bron);
        dzida.AddComponent<Rigidbody>().useGravity = false;
        dzida.AddComponent<RuchDzidy>();
        bron.AddComponent<KolizjeZasoby>();
        ghostDzida = Dziecko("ghostDzida", reka);
        zapasowaDzida = Dziecko("Dzida", reka);
        // Inactive, so GameObject.Find skips it; the throw test expects it to be shown afterwards.
        zapasowaDzida.SetActive(false);
        GameObject pasekHP = new GameObject("PasekZycia");
        pasekHP.AddComponent<Image>();
        pasek = pasekHP.AddComponent<pasekZycia>();
    }

    static GameObject Dziecko(string nazwa, GameObject rodzic)
    {
        GameObject dziecko = new GameObject(nazwa);
        dziecko.transform.parent = rodzic.transform;
        return dziecko;
    }
}
