/*
 * Player actions: a throw that starts only from the idle state of the child "DzikLudek" animation
 * component, and a jump that moves the controller up once.
 */
using UnityEngine;

public class RuchBohatera : MonoBehaviour
{
    public CharacterController kontroler;
    public Transform kamera;
    public float g = 9.8f;
    public float v = 2.0f;
    public float wysSkoku = 0.05f;
    public float wygladzenie = 0.1f;
    public void Rzucaj()
    {
        // Any other state, including a throw already in progress, ignores the call.
        if (AnimacjaDzikiego.STAN_ANIMACJI.CZEKAJ.Equals(transform.Find("DzikLudek").GetComponent<AnimacjaDzikiego>().StanAnimacji))
        {
            transform.Find("DzikLudek").GetComponent<AnimacjaDzikiego>().StanAnimacji = AnimacjaDzikiego.STAN_ANIMACJI.RZUT;
            transform.Find("DzikLudek").GetComponent<AnimacjaDzikiego>().UstawGotowoscRzutu();
        }
    }
    public void Skok()
    {
        kontroler.Move(Vector3.up * wysSkoku);
    }
} //class
