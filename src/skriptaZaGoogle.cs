/*
 * Drives the Google login sign and its dialog from mouse releases over colliders. A release over
 * the sign sends KliknutGoogleLogIn to Komunikacija. A release over the dialog sign sends the same
 * message and also swaps the dialog for the sign. The close collider swaps the dialog for the sign
 * without sending anything. logovan and izlogovan hide and show the sign, and prikaziDialog swaps
 * the sign for the dialog.
 */
using UnityEngine;

public class skriptaZaGoogle : MonoBehaviour {

    public GameObject googleZnak,googleZnakDialog,xcolider,holder;
	void Start(){
	}

	void Update(){
		if (Input.GetMouseButtonUp(0)){
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit)) {
                    if (hit.transform == googleZnak.transform){
                        GameObject.Find("Komunikacija").SendMessage("KliknutGoogleLogIn");
                    } else if (hit.transform == googleZnakDialog.transform){
                        // The sign comes back when the dialog closes, the reverse of
                        // prikaziDialog.
                        googleZnak.SetActive(true);
                        holder.SetActive(false);
                        GameObject.Find("Komunikacija").SendMessage("KliknutGoogleLogIn");
                    } else if (hit.transform == xcolider.transform){
                        holder.SetActive(false);
                        googleZnak.SetActive(true);
                    }
                }
            }
     
    }

    public void logovan(){
        googleZnak.SetActive(false);
    }

    public void izlogovan(){
        googleZnak.SetActive(true);
    }

    public void prikaziDialog(){
        googleZnak.SetActive(false);
        holder.SetActive(true);
    }
}
