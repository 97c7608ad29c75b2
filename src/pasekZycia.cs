/*
 * Subtracts health and shows hp/maxHP as the fill of this object's Image, so 75/100 gives 0.75.
 */
using UnityEngine;
using UnityEngine.UI;

public class pasekZycia : MonoBehaviour
{
    [Header("Options")]
    [Range(0f, 100f)]
    public float maxHP = 100;
    [Range(0f, 100f)]
    public float hp = 100;
    public void ZabierzHP(float ile)
    {
        hp -= ile;
        gameObject.GetComponent<Image>().fillAmount = hp / maxHP;
    }
}
