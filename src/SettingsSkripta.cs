/*
 * Handles a three-button menu with press-and-release clicks. A press highlights the button under
 * the pointer. A release resets all buttons and acts on whatever button is under the pointer then,
 * so a drag from one button to another triggers the second. Escape returns to PrviEkran.
 */
using UnityEngine;

public class SettingsSkripta : MonoBehaviour {
	public Transform DugmePlay;
	public Transform DugmeSettings;
	public Transform DugmeMoreApps;
	public GameObject PrviEkran;
	private bool pritiso;
	public TextMesh playIspred;
	public TextMesh settingsIspred;
	public TextMesh moreappsIspred;
	public TextMesh playIza;
	public TextMesh settingsIza;
	public TextMesh moreappsIza;
	public Color Crnaboja = new Color (0f, 0f, 0f);
	public Color Belaboja = new Color (1f, 1f, 1f);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			PrviEkran.SetActive(true);
			this.gameObject.SetActive(false);
		}
		
		if (Input.GetMouseButtonDown(0)) {
			// Makes a release count only after this object has seen a press.
			pritiso=true;
			RaycastHit hit2;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit2)) {
				if(hit2.transform == DugmePlay.transform){
					playIspred.color=Belaboja;
					// The pressed label is stretched only in x, from 0.13 to 0.2; the next release
					// restores it.
					playIspred.transform.localScale = new Vector3(0.2f,0.13f,1f);
					playIza.transform.localScale = new Vector3(0.2f,0.13f,1f);
				} else if(hit2.transform == DugmeSettings.transform){
					settingsIspred.color=Belaboja;
					settingsIspred.transform.localScale = new Vector3(0.2f,0.095f,1f);
					settingsIza.transform.localScale = new Vector3(0.2f,0.095f,1f);
				} else if(hit2.transform == DugmeMoreApps.transform){
					moreappsIspred.color=Belaboja;
					moreappsIspred.transform.localScale = new Vector3(0.2f,0.095f,1f);
					moreappsIza.transform.localScale = new Vector3(0.2f,0.095f,1f);
				}
			}
		}
		if (Input.GetMouseButtonUp (0) && pritiso) {
			pritiso=false;
			RaycastHit hit2;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// All buttons are reset before the hit test, so the highlight is cleared even when the
			// release lands on nothing.
			DugmiciIskljuceni();
			if (Physics.Raycast (ray, out hit2)) {
				if(hit2.transform == DugmePlay.transform){
					// Loads the scene at build index 1.
					Application.LoadLevel(1);
					this.gameObject.SetActive(false);
				} else if(hit2.transform == DugmeSettings.transform){
					this.gameObject.SetActive(false);
				} else if(hit2.transform == DugmeMoreApps.transform){
				}
			}
		}
	}
	
	void DugmiciIskljuceni(){
		playIspred.color=Crnaboja;
		settingsIspred.color=Crnaboja;
		moreappsIspred.color=Crnaboja;
		playIspred.transform.localScale = new Vector3(0.13f,0.13f,1f);
		playIza.transform.localScale = new Vector3(0.13f,0.13f,1f);
		settingsIspred.transform.localScale = new Vector3(0.095f,0.095f,1f);
		settingsIza.transform.localScale = new Vector3(0.095f,0.095f,1f);
		moreappsIspred.transform.localScale = new Vector3(0.095f,0.095f,1f);
		moreappsIza.transform.localScale = new Vector3(0.095f,0.095f,1f);
	}
	void Reklame(){
	}
	void Reklame3(){
	}
	void MoreApps(){
	}
}
