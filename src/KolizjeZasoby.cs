using UnityEngine;

public class KolizjeZasoby : MonoBehaviour
{
    public GameObject BronObracana { get; set; }

    /// <summary>
    /// The spear held in the hand is the child of the weapon that carries RuchDzidy.
    /// </summary>
    void Awake()
    {
        BronObracana = GetComponentInChildren<RuchDzidy>().gameObject;
    }

    /// <summary>
    /// The weapon is detached from its parent and handed to physics; the reference is kept in
    /// rzuconaDzida beforehand because BronObracana is cleared.
    /// </summary>
    public void RzucajDzida()
    {
        GameObject rzuconaDzida = BronObracana;
        // The parent is captured before detaching, for use by ObracajDzide.
        Transform oldTransformRodzica = transform.parent;
        BronObracana.transform.parent = null;
        BronObracana.GetComponent<Rigidbody>().useGravity = true;
        BronObracana.GetComponent<RuchDzidy>().fRuch = true;
        BronObracana = null;
        transform.parent.Find("ghostDzida").gameObject.SetActive(false);
        transform.parent.Find("Dzida").gameObject.SetActive(true);
        ObracajDzide(oldTransformRodzica.gameObject, rzuconaDzida);
    }
    /// <summary>
    /// The released spear is turned to face the way its old parent faces.
    /// </summary>
    private void ObracajDzide(GameObject rodzic, GameObject dzida)
    {
        dzida.transform.eulerAngles = rodzic.transform.eulerAngles;
    }
}
