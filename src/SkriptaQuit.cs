/*
 * Works as a quit confirmation by casting each left click from the main camera. Hitting DugmeYes
 * sets the izdruge and izdruge2 prefs to 1 and loads scene 0. Hitting DugmeNo, or pressing Escape,
 * reopens HolderPauza and hides this dialog.
 */
using UnityEngine;

public class SkriptaQuit : MonoBehaviour {
	public GameObject HolderPauza;
	public Transform DugmeYes;
	public Transform DugmeNo;
	public TextMesh AreYouSure;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
						RaycastHit hitingObject;
						
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						
						if (Physics.Raycast (ray, out hitingObject)) {
								
								if (hitingObject.transform == DugmeYes.transform) {
				                    // Time.timeScale is global and survives scene loads, so it is
				                    // set back to 1 before loading.
				                    Time.timeScale =1;
				                    PlayerPrefs.SetInt("izdruge", 1);
				                    PlayerPrefs.SetInt("izdruge2",1);
									Application.LoadLevel (0);
								} else if (hitingObject.transform == DugmeNo.transform) {
									HolderPauza.SetActive(true);
									gameObject.SetActive (false);
								}
						}
				}
		if (Input.GetKeyDown (KeyCode.Escape)) {
						HolderPauza.SetActive (true);
						gameObject.SetActive (false);
				}
	}
}
