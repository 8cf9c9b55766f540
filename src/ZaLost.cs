/*
 * Shows HolderLost when an Aktiviraj message arrives, as brainiacprati sends it.
 */
using UnityEngine;

public class ZaLost : MonoBehaviour {
    public GameObject HolderLost;

    void Aktiviraj()
    {
        HolderLost.SetActive(true);
    }
}
