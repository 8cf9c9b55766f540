/*
 * Runs a second settings panel, in which a drag starts from a press on either slider track and
 * moves that track's knob by the mouse's world-space x delta. OnEnable shows the knobs and places
 * them from the stored volumes on a track from -1 to 7. Update clamps both knobs each frame and
 * moves the chosen one while the button is held. It also saves both knob positions on release, and
 * the volume methods convert x back to a volume. Mode changes are stored, mirrored in
 * Glavna.naStrelice, and reported to _Interfejs.
 */
using UnityEngine;

public class SettingsG : MonoBehaviour {
	public GameObject PrvaSlika;
	public AudioSource pozadinska;
	public AudioSource zvukzaklik;
	public GameObject KrugSoundSlider;
	public GameObject KrugeffectsSlider;
	public GameObject soundslider;
	public GameObject effectsslider;
	public bool drag;
	public int soundIliEffect;
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject ugasi;
	public GameObject StrelicaMode;
	public GameObject TiltMode;
	private Vector3 curScreenPoint;
	private Vector3 curPosition;
	private Vector3 pom;
	/// <summary>
	/// True from a press on a track until release; only while it is true does a held button move a
	/// knob.
	/// </summary>
	public bool prstDoleBool;
	private Vector3 MisPozicija;
	private Vector3 MisPozicijaKraj;
	/// <summary>
	/// PocetnaKrug is the knob position and MisPozicija the mouse world point at the press; a drag
	/// is measured from these, not from the previous frame.
	/// </summary>
	private Vector3 PocetnaKrug;
	private Vector3 KrajnjaKrug;
	public GameObject _Interfejs;
	private float poz = 4.5f;
	void OnEnable() {
		// Closing the panel hides both knobs, so they must be shown again here.
		KrugSoundSlider.SetActive (true);
		KrugeffectsSlider.SetActive (true);
		pozadinska.volume = PlayerPrefs.GetFloat ("music", 0.5f);
		zvukzaklik.volume = PlayerPrefs.GetFloat ("effects", 0.5f);
		// Knob x is volume * 8 - 1, so 0.5 gives x = 3, 0 gives -1 and 1 gives 7.
		PlayerPrefsX.SetVector3("soundCirclePositionG",new Vector3(PlayerPrefs.GetFloat("music",0.5f)*8f-1f, 4.15f, -5f));
		PlayerPrefsX.SetVector3("effectsCirclePositionG",new Vector3(PlayerPrefs.GetFloat("effects",0.5f)*8f-1f, 2.45f, -5f));
		KrugSoundSlider.transform.position = PlayerPrefsX.GetVector3("soundCirclePositionG");
		KrugeffectsSlider.transform.position = PlayerPrefsX.GetVector3("effectsCirclePositionG");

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
	private bool tra;
	// Update is called once per frame
	void Update () {
		// Clamps both knobs on every frame to the range -0.99 to 6.9. A knob placed from a stored
		// volume outside that range is pulled back inside it, and 6.9 maps to a volume of about
		// 0.99.
		if (KrugeffectsSlider.transform.position.x > 7f) {
			KrugeffectsSlider.transform.position = new Vector3(6.9f, KrugeffectsSlider.transform.position.y, KrugeffectsSlider.transform.position.z);
		}
		if (KrugeffectsSlider.transform.position.x < -1f) {
			KrugeffectsSlider.transform.position = new Vector3(-0.99f, KrugeffectsSlider.transform.position.y, KrugeffectsSlider.transform.position.z);
		}
		if (KrugSoundSlider.transform.position.x > 7f) {
			KrugSoundSlider.transform.position = new Vector3(6.9f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z);
		}
		if (KrugSoundSlider.transform.position.x < -1f) {
			KrugSoundSlider.transform.position = new Vector3(-0.99f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z);
		}
		if (Input.GetMouseButtonDown (0)) {
						RaycastHit hit2;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

						if (Physics.Raycast (ray, out hit2)) {
								Debug.DrawLine (ray.origin, hit2.point);
								// The hit is tested against the track objects, not the knobs.
								if (hit2.transform == soundslider.transform) {
										soundIliEffect = 0;
										prstDoleBool = true;
										MisPozicija = Camera.main.ScreenToWorldPoint (Input.mousePosition);
										PocetnaKrug = KrugSoundSlider.transform.position;
								} else if (hit2.transform == effectsslider.transform) {
										soundIliEffect = 1;
										prstDoleBool = true;
										MisPozicija = Camera.main.ScreenToWorldPoint (Input.mousePosition);
										PocetnaKrug = KrugeffectsSlider.transform.position;
								} else if (hit2.transform == ugasi.transform) {
										PrvaSlika.SetActive (true);
										KrugSoundSlider.SetActive (false);
										KrugeffectsSlider.SetActive (false);
										this.gameObject.SetActive (false);	
								} else if (hit2.transform == StrelicaMode.transform) {
										podesiModeIgreNaStrelice (true);
								} else if (hit2.transform == TiltMode.transform) {
										podesiModeIgreNaStrelice (false);
								}
						}
						
				}
				// On release only the knobs' x is saved; y and z are written as the fixed values
				// OnEnable uses.
				if (Input.GetMouseButtonUp (0)) {	
					prstDoleBool = false;
					PlayerPrefsX.SetVector3 ("soundCirclePositionG", new Vector3 (KrugSoundSlider.transform.position.x, 4.15f, -5f));
					PlayerPrefsX.SetVector3 ("effectsCirclePositionG", new Vector3 (KrugeffectsSlider.transform.position.x, 2.45f, -5f));
				} else if (Input.GetMouseButton (0) && prstDoleBool) {	
					if (soundIliEffect == 0) {
												// New x = PocetnaKrug.x + mouse delta. It is applied
												// only when strictly inside -1 to 7. Outside that,
												// the knob keeps its last accepted position and the
												// volume is not updated.
												if (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x) < 7f) {
														if (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x) > -1f) {
																KrugSoundSlider.transform.position = new Vector3 (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x), KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z);
																podesiJacinuZvuka ();
														}
												}
										} else if (soundIliEffect == 1) {
												if (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x) < 7f) {
														if (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x) > -1f) {
																KrugeffectsSlider.transform.position = new Vector3 (PocetnaKrug.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - MisPozicija.x), KrugeffectsSlider.transform.position.y, KrugeffectsSlider.transform.position.z);
																podesiJacinuEfekta ();
														}
												}
										}
								}
	}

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
				// Runs on every call, including the one from OnEnable, so _Interfejs is notified
				// each time the panel opens.
				_Interfejs.SendMessage("ProveriStrelice");
		}

	void podesiJacinuZvuka(){
		float duzina = 8f;
		// volume = (1 + x) / 8; for x = 5 that gives 0.75. Like the other panel, it keeps only
		// results strictly between 0 and 1.
		float pom = 1f + KrugSoundSlider.transform.localPosition.x;
		float jacinazvuka = pom / duzina;
		if (jacinazvuka > 0f && jacinazvuka < 1f) {
			pozadinska.volume = jacinazvuka;
			PlayerPrefs.SetFloat ("music", jacinazvuka);
		}
	}
	void podesiJacinuEfekta(){
		float duzina = 8f;
		float pom = 1f + KrugeffectsSlider.transform.localPosition.x;
		float jacinazvuka = pom / duzina;
		if (jacinazvuka > 0f && jacinazvuka < 1f) {
			zvukzaklik.volume = jacinazvuka;
			PlayerPrefs.SetFloat ("effects", jacinazvuka);
		}
	}
}
