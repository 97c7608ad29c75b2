/*
 * Marks a spear; fRuch becomes true when KolizjeZasoby throws it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RuchDzidy : MonoBehaviour
{
    public bool fRuch = false;
}
