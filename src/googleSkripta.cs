/*
 * On mouse release over a collider, the Google dialog sign hides the dialog holder and sends
 * KliknutGoogleLogIn to the object named Komunikacija; the close collider only hides the holder.
 */
using UnityEngine;

public class googleSkripta : MonoBehaviour {

    public GameObject googleZnakDialog, xcolider,holder;

    void Start(){
    }

    void Update()
    {
        if (Input.GetMouseButtonUp(0)){
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit)) {
                if (hit.transform == googleZnakDialog.transform){
                    holder.SetActive(false);
                    GameObject.Find("Komunikacija").SendMessage("KliknutGoogleLogIn");
                } else if (hit.transform == xcolider.transform){
                    holder.SetActive(false);
                }
            }
        }
    }

    public void prikaziDialogDrugaScena(){
        // The dialog stays open until a release over the sign or the close collider hides it in
        // Update.
        holder.SetActive(true);
    }
}
