/*
 * Holds only static fields: global flags and values shared by all scripts, plus a slot for one
 * instance.
 */
using UnityEngine;

public class Instancja : MonoBehaviour
{
    public static Instancja instancja = null;
    public static string tagPortal = null;
    public static bool fTeleportacja = true;
    public static float ileZabracZycia = 0.01f;
    public static bool fZabierz = false;
}
