/*
 * Drives the first screen's menu. Start shows a badge from the stored sign-in flag and seeds
 * default preferences on the first run. Update highlights a button on press. On release it opens
 * the panel for the button under the pointer. It either swaps this menu for another holder object
 * or sends messages to objects found by name.
 */
using UnityEngine;

public class SkriptaPrvaScena : MonoBehaviour {
		public Transform DugmePlay;
		public Transform DugmeHowTo;
		public Transform DugmeLeaderBoard;
		public Transform DugmeSettings;
		public GameObject KruzicZaSound;
		public GameObject KruzicZaEffects;
		public GameObject googleZnak;
		public GameObject Settings;
		public GameObject HowToHolder;
		public GameObject SwipeObj;
		public GameObject Nivoi;
		public GameObject HolderChooseMode;
		public GameObject MoreApps;
		public TextMesh playIspred;
		public TextMesh howtoplayIspred;
		public TextMesh leaderboardIspred;
		public TextMesh settingsIspred;
		public TextMesh settingsIza;
		public TextMesh playIza;
		public TextMesh howtoplayIza;
		public TextMesh leaderboardIza;		
		bool pritiso;
		public Color Crnaboja = new Color (0f, 0f, 0f);
		public Color Belaboja = new Color (1f, 1f, 1f);
		// Use this for initialization
		void Start () {
				// Badge is shown only when the stored sign-in flag is 0.
				if (PlayerPrefs.GetInt ("logovannagoogle",0) == 0) {
						googleZnak.SetActive (true);
				} else {
						googleZnak.SetActive (false);
				}
			// Runs once, because it stores "prvi" itself. After that the listed flags keep
			// whatever other code writes to them.
			if (!PlayerPrefs.HasKey ("prvi")) {
					PlayerPrefs.SetInt ("prvi", 1);
					PlayerPrefs.SetInt ("oduzimanje", 1);
					PlayerPrefs.SetInt ("mnozenje", 1);
					PlayerPrefs.SetInt ("deljenje", 1);
					PlayerPrefs.SetInt ("omogucen1", 1);
					PlayerPrefs.SetInt ("omogucen2", 1);
					PlayerPrefs.SetInt ("omogucen3", 1);
					PlayerPrefs.SetInt ("nivo1", 1);
					PlayerPrefs.SetInt ("nivo2", 1);
					PlayerPrefs.SetInt ("nivo3", 1);
					PlayerPrefs.SetInt ("zvuk", 1);
					PlayerPrefs.SetInt ("music", 1);
					PlayerPrefs.SetInt ("vibr", 1);
					PlayerPrefs.SetInt ("tezina", 1);
			}
			// Both branches reset "izdruge" to 0, so Reklame runs on every later Start unless
			// something sets the flag to 1 again.
			if (PlayerPrefs.GetInt ("izdruge") != 1) {			
					Reklame ();
					PlayerPrefs.SetInt ("izdruge", 0);
			} else {			
					PlayerPrefs.SetInt ("izdruge", 0);
			}
		}
		
		// Update is called once per frame
		void Update () {
				
		// Escape quits the application from this screen.
		if(Input.GetKeyDown (KeyCode.Escape)){
			Application.Quit();
		}
				if (Input.GetMouseButtonDown (0)) {
			pritiso=true;
						RaycastHit hit2;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit2)) {
								// This is a separate if, not part of the chain below. The More
								// Apps message is sent on press, not on release.
								if (hit2.transform == MoreApps.transform) {
					GameObject.Find("Komunikacija").SendMessage ("MoreApps");
				}
								 if (hit2.transform == DugmePlay.transform) {
										playIspred.color = Belaboja;
										playIspred.transform.localScale = new Vector3 (0.12f, 0.12f, 1f);
										playIza.transform.localScale = new Vector3 (0.12f, 0.12f, 1f);
								} else if (hit2.transform == DugmeHowTo.transform) {
										howtoplayIspred.color = Belaboja;
										howtoplayIspred.transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
										howtoplayIza.transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
								} else if (hit2.transform == DugmeLeaderBoard.transform) {
					leaderboardIspred.color = Belaboja;
					leaderboardIspred.transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
					leaderboardIza.transform.localScale = new Vector3 (0.1f, 0.1f, 1f);
								} else if (hit2.transform == DugmeSettings.transform) {
					settingsIspred.color=Belaboja;
					settingsIspred.transform.localScale = new Vector3(0.1f,0.1f,1f);
					settingsIza.transform.localScale = new Vector3(0.1f,0.1f,1f);
				}
								
						}
				}
		// Every label is restored to its resting colour and scale before the release is tested,
		// whatever was pressed.
		if (Input.GetMouseButtonUp (0) && pritiso ) {
			pritiso=false;
			RaycastHit hit2;	
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			playIspred.color=Crnaboja;
			howtoplayIspred.color=Crnaboja;
			leaderboardIspred.color=Crnaboja;
			settingsIspred.color=Crnaboja;
			playIspred.transform.localScale = new Vector3(0.115f,0.115f,1f);
			playIza.transform.localScale = new Vector3(0.115f,0.115f,1f);
			howtoplayIspred.transform.localScale = new Vector3(0.115f,0.115f,1f);
			howtoplayIza.transform.localScale = new Vector3(0.115f,0.115f,1f);
			// The leaderboard front label rests at 0.1028174 while its back label and the others
			// rest at 0.115.
			leaderboardIspred.transform.localScale = new Vector3(0.1028174f,0.1028174f,1f);
			leaderboardIza.transform.localScale = new Vector3(0.115f,0.115f,1f);
			settingsIspred.transform.localScale = new Vector3(0.115f,0.115f,1f);
			settingsIza.transform.localScale = new Vector3(0.115f,0.115f,1f);
			if (Physics.Raycast (ray, out hit2)) {			
				if(hit2.transform == DugmePlay.transform){
					HolderChooseMode.SetActive(true);
					this.gameObject.SetActive(false);
				} else if(hit2.transform == DugmeHowTo.transform){
					howtoplayIspred.color=Crnaboja;
					HowToHolder.SetActive(true);
					this.gameObject.SetActive(false);
				} else if(hit2.transform == DugmeLeaderBoard.transform){
					// A stored sign-in flag of 1 opens the leaderboard through Komunikacija; any
					// other value asks Main Camera to show a dialog instead.
					if(PlayerPrefs.GetInt("logovannagoogle",0)==1){
										GameObject.Find("Komunikacija").SendMessage("PrikaziLeaderBoardIzPrveScene");
					} else{
											GameObject.Find("Main Camera").SendMessage("prikaziDialog");
					}
				} else if(hit2.transform == DugmeSettings.transform){
										// Unlike the other buttons, this keeps the menu active and
										// opens the settings panel and its two knobs on top of it.
										KruzicZaSound.SetActive(true);
										KruzicZaEffects.SetActive(true);
										Settings.SetActive(true);
				}
			}
		}
	}
		void Reklame(){
		}
		void Reklame3(){	
		}
}
