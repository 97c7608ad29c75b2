/*
 * Drives a character Animator from a single animation state. Setting StanAnimacji writes a fixed
 * pattern of bool and integer parameters, then starts a coroutine that ramps the "Mnoznik
 * predkosci" float toward a target speed in small timed steps. The throw and spear-rotation
 * callbacks check that state before touching the weapon object found by name. The state field is
 * static, so every instance of this component reads and writes the same value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimacjaDzikiego : MonoBehaviour
{
    /// <summary>
    /// Step added to or taken from the speed multiplier every 0.1 seconds; larger values make
    /// transitions faster but coarser.
    /// </summary>
    public float wspolczynnikZmianyPredkosci = 0.1f;
    public enum STAN_ANIMACJI
    {
        CZEKAJ,
        SPACER,
        BIEG,
        CZOLGANIE,
        SKOK,
        RZUT
    };
    private float speed = 0f;
    /// <summary>
    /// Handle of the running ramp, kept so that a new transition can stop the old one.
    /// </summary>
    private Coroutine zmianaAnimacji = null;
    public void eventsObrocDzide()
    {
        // Rotates the held spear only while idle; the "Bron" object is looked up by name on every
        // call.
        if (StanAnimacji.Equals(STAN_ANIMACJI.CZEKAJ))
        {
            GameObject.Find("Bron").GetComponent<KolizjeZasoby>().BronObracana.transform.Rotate(0, 0, 90f);
        }
    }
    public void eventsRzucaj()
    {
        // Releases the spear only in the throw state, so calls arriving in any other state do
        // nothing.
        if (StanAnimacji.Equals(STAN_ANIMACJI.RZUT))
        {
            GameObject.Find("Bron").GetComponent<KolizjeZasoby>().RzucajDzida();
        }
    }
    public void UstawGotowoscRzutu()
    {
        GetComponent<Animator>().SetInteger("Rzut", 1);
    }
    /// <summary>
    /// Static, so it is shared by every AnimacjaDzikiego in the scene; it starts as CZEKAJ without
    /// writing to the Animator.
    /// </summary>
    private static STAN_ANIMACJI _stanAnimacji = STAN_ANIMACJI.CZEKAJ;
    public STAN_ANIMACJI StanAnimacji {
        get
        {
            return _stanAnimacji;
        }
        set
        {
            _stanAnimacji = value;
            Animator bohater = GetComponent<Animator>();
            // Each case writes all four bools and Rzut, so flags from the previous state never
            // stay set. Target multipliers are 0 for idle and throw, 2.5 for crawl, 5 for walk and
            // 10 for run. SKOK falls to default, which stores the state but leaves the Animator
            // parameters and speed as they were.
            switch (value)
            {
                case STAN_ANIMACJI.CZEKAJ:
                    bohater.SetBool("Czolganie", false);
                    bohater.SetBool("Bieg", false);
                    bohater.SetBool("Spacer", false);
                    bohater.SetBool("Limit3", false);
                    bohater.SetInteger("Rzut", 0);
                    PrzelaczAnimacje(0f);
                    break;
                case STAN_ANIMACJI.BIEG:
                    bohater.SetBool("Czolganie", false);
                    bohater.SetBool("Bieg", true);
                    bohater.SetBool("Spacer", false);
                    bohater.SetBool("Limit3", true);
                    bohater.SetInteger("Rzut", 0);
                    PrzelaczAnimacje(10f);
                    break;
                case STAN_ANIMACJI.SPACER:
                    bohater.SetBool("Czolganie", false);
                    bohater.SetBool("Bieg", false);
                    bohater.SetBool("Spacer", true);
                    bohater.SetBool("Limit3", true);
                    bohater.SetInteger("Rzut", 0);
                    PrzelaczAnimacje(5f);
                    break;
                case STAN_ANIMACJI.CZOLGANIE:
                    bohater.SetBool("Czolganie", true);
                    bohater.SetBool("Bieg", false);
                    bohater.SetBool("Spacer", false);
                    bohater.SetBool("Limit3", false);
                    bohater.SetInteger("Rzut", 0);
                    PrzelaczAnimacje(2.5f);
                    break;
                case STAN_ANIMACJI.RZUT:
                    bohater.SetBool("Czolganie", false);
                    bohater.SetBool("Bieg", false);
                    bohater.SetBool("Spacer", false);
                    bohater.SetBool("Limit3", false);
                    bohater.SetInteger("Rzut", 1);
                    PrzelaczAnimacje(0f);
                    break;
                default:
                    break;
            }
        } //set
    }
    public void PrzelaczAnimacje(float docelowaPredkosc)
    {
        speed = docelowaPredkosc;
        // Stopping the previous ramp keeps two coroutines from pushing the multiplier in opposite
        // directions.
        if (zmianaAnimacji != null)
        {
            StopCoroutine(zmianaAnimacji);
        }
        zmianaAnimacji = StartCoroutine(PrzelaczAnimacje());
    }
    /// <summary>
    /// Moves the multiplier one step every 0.1 seconds until it is within one step of the target.
    /// For example, going from 0 to 5 with a step of 0.1 takes about 50 steps, roughly five
    /// seconds.
    /// </summary>
    IEnumerator PrzelaczAnimacje()
    {
        while (true)
        {
            if (GetComponent<Animator>().GetFloat("Mnoznik predkosci") < speed)
            {
                GetComponent<Animator>().SetFloat("Mnoznik predkosci", GetComponent<Animator>().GetFloat("Mnoznik predkosci") + wspolczynnikZmianyPredkosci);
                yield return new WaitForSeconds(0.1f);
            }
            if (GetComponent<Animator>().GetFloat("Mnoznik predkosci") > speed)
            {
                GetComponent<Animator>().SetFloat("Mnoznik predkosci", GetComponent<Animator>().GetFloat("Mnoznik predkosci") - wspolczynnikZmianyPredkosci);
                yield return new WaitForSeconds(0.1f);
            }
            // Snapping to the target here clears float drift, so the loop ends on the exact value.
            if (Mathf.Abs(GetComponent<Animator>().GetFloat("Mnoznik predkosci") - speed) <= wspolczynnikZmianyPredkosci)
            {
                GetComponent<Animator>().SetFloat("Mnoznik predkosci", speed);
                break;
            }
        }
    }
} //class
