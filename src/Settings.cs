/*
 * Runs a settings panel with two draggable knobs, one for background music and one for click
 * effects, plus arrow and tilt mode buttons. OnEnable places the knobs from the stored volumes.
 * Update moves a knob while the mouse is held after a press on it, and the volume methods turn the
 * knob's x back into a stored volume. Closing the panel reactivates PrvaSlika and deactivates this
 * object, so OnEnable re-reads the stored values on the next opening.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public GameObject PrvaSlika;
	public GameObject dImageSound;
	public GameObject dImageEfefct;
	public Transform DugmeSoundEff;
	public Transform DugmeMusic;
	public AudioSource pozadinska;
	public AudioSource zvukzaklik;
	public GameObject KrugSoundSlider;
	public GameObject KrugeffectsSlider;
	/// <summary>
	/// Set by a press on either knob and cleared on mouse release; while true, Update moves the
	/// knob chosen by soundIliEffect (0 music, 1 effects).
	/// </summary>
	public bool drag;
	public int soundIliEffect;
	/// <summary>
	/// Both are set at press time: screenPoint gives the depth for ScreenToWorldPoint, and offset
	/// keeps the grab point under the cursor so the knob does not jump to it.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject TablaZnak;
	public GameObject ugasi;
	public GameObject StrelicaMode;
	public GameObject TiltMode;

	void OnEnable() {
		
		// Both keys default to 0.5 when nothing is stored yet.
		pozadinska.volume = PlayerPrefs.GetFloat ("music", 0.5f);
		zvukzaklik.volume = PlayerPrefs.GetFloat ("effects", 0.5f);
		// Knob x is volume * 4.192923 - 0.61, the inverse of podesiJacinuZvuka. The default 0.5
		// gives x ≈ 1.486, and the track runs from -0.61 (volume 0) to 3.582923 (volume 1).
		PlayerPrefsX.SetVector3("soundCirclePosition",new Vector3(PlayerPrefs.GetFloat("music",0.5f)*4.192923f-0.61f, 2.004326f, -5f));
		PlayerPrefsX.SetVector3("effectsCirclePosition",new Vector3(PlayerPrefs.GetFloat("effects",0.5f)*4.192923f-0.61f, 1.205449f, -5f));
		KrugSoundSlider.transform.position = PlayerPrefsX.GetVector3("soundCirclePosition");
		KrugeffectsSlider.transform.position = PlayerPrefsX.GetVector3("effectsCirclePosition");

		// Any stored value other than 1 selects tilt mode.
		int i = PlayerPrefs.GetInt ("nastrelice", 0);
		if (i == 1) {
			podesiModeIgreNaStrelice(true);
		} else {
			podesiModeIgreNaStrelice(false);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (drag) {
			if(soundIliEffect==0){
				// Only x comes from the mouse, so the knob slides horizontally.
				Vector3 pom = new Vector3 (Input.mousePosition.x, KrugSoundSlider.transform.localPosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (pom) + offset;
				KrugSoundSlider.transform.localPosition = curPosition;
				// Past either end the knob is snapped just inside the track: to -0.6 on the left,
				// and to 3.5 on the right, which maps to a volume of about 0.98, not 1.
				if(KrugSoundSlider.transform.localPosition.x<-0.61f){
					Vector3 pom1 = new Vector3(-0.6f, KrugSoundSlider.transform.localPosition.y, KrugSoundSlider.transform.localPosition.z);
					KrugSoundSlider.transform.localPosition = pom1;
				}
				if(KrugSoundSlider.transform.localPosition.x>3.582923f){
					Vector3 pom1 = new Vector3(3.5f, KrugSoundSlider.transform.localPosition.y, KrugSoundSlider.transform.localPosition.z);
					KrugSoundSlider.transform.localPosition = pom1;
				}
				// Volume follows the clamped knob, so a drag past either end sets the end's volume.
				podesiJacinuZvuka();
				PlayerPrefsX.SetVector3("soundCirclePosition",KrugSoundSlider.transform.localPosition);
			}else if(soundIliEffect==1){
				Vector3 pom = new Vector3 (Input.mousePosition.x, KrugeffectsSlider.transform.localPosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (pom) + offset;
				KrugeffectsSlider.transform.localPosition = curPosition;
				if(KrugeffectsSlider.transform.localPosition.x<-0.61f){
					Vector3 pom1 = new Vector3(-0.6f, KrugeffectsSlider.transform.localPosition.y, KrugeffectsSlider.transform.localPosition.z);
					KrugeffectsSlider.transform.localPosition = pom1;
				}
				if(KrugeffectsSlider.transform.localPosition.x>3.582923f){
					Vector3 pom1 = new Vector3(3.5f, KrugeffectsSlider.transform.localPosition.y, KrugeffectsSlider.transform.localPosition.z);
					KrugeffectsSlider.transform.localPosition = pom1;
				}
				podesiJacinuEfekta();
				PlayerPrefsX.SetVector3("effectsCirclePosition",KrugeffectsSlider.transform.localPosition);
			}
		}
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			PrvaSlika.SetActive(true);
			KrugSoundSlider.SetActive(false);
			KrugeffectsSlider.SetActive(false);
			this.gameObject.SetActive(false);
		}
		
		if (Input.GetMouseButtonDown(0)) {

			RaycastHit hit2;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit2)) {
				if(hit2.transform == ugasi.transform){
					PrvaSlika.SetActive(true);
					KrugSoundSlider.SetActive(false);
					KrugeffectsSlider.SetActive(false);
					this.gameObject.SetActive(false);
				}
				else if (hit2.transform == KrugSoundSlider.transform) {
					soundIliEffect=0;
					drag=true;
					// Update adds this offset back each frame, so the cursor keeps the same
					// distance from the knob's centre that it had at the press.
					screenPoint = Camera.main.WorldToScreenPoint(KrugSoundSlider.transform.localPosition);
					offset = KrugSoundSlider.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, KrugSoundSlider.transform.localPosition.y, screenPoint.z));
				} else if (hit2.transform == KrugeffectsSlider.transform) {
					soundIliEffect=1;
					drag=true;
					screenPoint = Camera.main.WorldToScreenPoint(KrugeffectsSlider.transform.localPosition);
					offset = KrugeffectsSlider.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, KrugeffectsSlider.transform.localPosition.y, screenPoint.z));
				} else if (hit2.transform == StrelicaMode.transform) {
					podesiModeIgreNaStrelice(true);
				} else if (hit2.transform == TiltMode.transform) {
					podesiModeIgreNaStrelice(false);
				}
			}
		}
		// Release is checked after press, so a press and release in the same frame ends the drag.
		if (Input.GetMouseButtonUp(0)) {
			drag=false;
		}
	}

	/// <summary>
	/// Turns all four indicator children off, then turns on two: the active one of the chosen mode
	/// and the inactive one of the other. It stores the choice under "nastrelice" and in
	/// Glavna.naStrelice. Both mode objects need children named "aktivno" and "neaktivno".
	/// </summary>
	void podesiModeIgreNaStrelice(bool nastr){
		StrelicaMode.transform.FindChild ("aktivno").gameObject.SetActive (false);
		StrelicaMode.transform.FindChild ("neaktivno").gameObject.SetActive (false);
		TiltMode.transform.FindChild ("aktivno").gameObject.SetActive (false);
		TiltMode.transform.FindChild ("neaktivno").gameObject.SetActive (false);
		if (nastr) {
			PlayerPrefs.SetInt ("nastrelice", 1);
			Glavna.naStrelice = true;
			StrelicaMode.transform.FindChild ("aktivno").gameObject.SetActive (true);
			TiltMode.transform.FindChild ("neaktivno").gameObject.SetActive (true);
		} else {
			PlayerPrefs.SetInt ("nastrelice", 0);
			TiltMode.transform.FindChild ("aktivno").gameObject.SetActive (true);
			StrelicaMode.transform.FindChild ("neaktivno").gameObject.SetActive (true);
			Glavna.naStrelice = false;
		}
	}

	void podesiJacinuZvuka(){
		float duzina = 4.192923f;
		// volume = (0.61 + x) / 4.192923; for x = 1.486 that is about 0.5.
		float pom = 0.61f + KrugSoundSlider.transform.localPosition.x;
		float jacinazvuka = pom / duzina;
		// Only results strictly between 0 and 1 are applied; otherwise the previous volume and
		// stored value stay.
		if (jacinazvuka > 0f && jacinazvuka < 1f) {
			pozadinska.volume = jacinazvuka;
			PlayerPrefs.SetFloat ("music", jacinazvuka);
		}
	}
	/// <summary>
	/// Same mapping and check as podesiJacinuZvuka, applied to the effects knob and the "effects"
	/// key.
	/// </summary>
	void podesiJacinuEfekta(){
		float duzina = 4.192923f;
		float pom = 0.61f + KrugeffectsSlider.transform.localPosition.x;
		float jacinazvuka = pom / duzina;
		if (jacinazvuka > 0f && jacinazvuka < 1f) {
			zvukzaklik.volume = jacinazvuka;
			PlayerPrefs.SetFloat ("effects", jacinazvuka);
		}
	}
}
