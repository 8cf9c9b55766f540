/*
 * Drives the pause settings panel with two draggable circles whose x positions set music and
 * effects volume. It saves the circle positions under keys ending in G, apart from the other
 * settings panel, but writes volume to the same "music" and "effects" keys. A press on a circle
 * records the grab offset, and while dragging each frame follows the pointer's x, clamps it,
 * updates volume and saves. Escape or a hit on ugasi hides both circles, shows the next panel and
 * disables this object.
 */
using UnityEngine;
public class ZaHolderSettingsGlavnaScena : MonoBehaviour
{
	public GameObject PrvaSlika;
	public GameObject dImageSound;
	public GameObject dImageEfefct;
	public Transform DugmeSoundEff;
	public Transform DugmeMusic;
	public AudioSource pozadinska;
	public AudioSource zvukzaklik;
	public GameObject pauzaMenu;
	public GameObject KrugSoundSlider;
	public GameObject KrugeffectsSlider;
	public bool drag;
	public int soundIliEffect;  // 0 - sound, 1 - effects
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject TablaZnak;
	public GameObject ugasi;
	public GameObject HolderZaPauzuGlavnaScena;
	public bool prvascena = true;
	
	private void OnEnable()
	{
		// Cleared on each enable, so unless prvascena is set true again afterwards, closing
		// returns to HolderZaPauzuGlavnaScena.
		prvascena = false;
		KrugSoundSlider.SetActive(true);
		KrugeffectsSlider.SetActive(true);
		// The first enable stores only the default positions and leaves the circles as placed in
		// the scene; later enables move them to the saved positions.
		if (!PlayerPrefs.HasKey("inicijalizovaoPozicijuGlavna"))
		{
			PlayerPrefs.SetInt("inicijalizovaoPozicijuGlavna", 1);
			PlayerPrefsX.SetVector3("soundCirclePositionG", new Vector3(4.102462f, 1.166113f, -15.90652f));
			PlayerPrefsX.SetVector3("effectsCirclePositionG", new Vector3(4.102463f, -2.603939f, -16.12792f));
		}
		else
		{
			KrugSoundSlider.transform.position = PlayerPrefsX.GetVector3("soundCirclePositionG");
			KrugeffectsSlider.transform.position = PlayerPrefsX.GetVector3("effectsCirclePositionG");
		}
	}
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The drag step runs before the release check, so the circle still follows the pointer on
		// the release frame.
		if(drag) 
		{
			if(soundIliEffect == 0)
			{
				// The y and depth are the ones used when the offset was taken, so only a change in
				// the pointer's x moves the circle.
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, KrugSoundSlider.transform.position.y, screenPoint.z);
				
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
				
				KrugSoundSlider.transform.position = curPosition;
				
				// Values between -0.0172828 and -0.016 are not clamped and give a slightly
				// negative volume, which podesiJacinuZvuka ignores, leaving the previous volume.
				if(KrugSoundSlider.transform.position.x < -0.0172828f)
				{
					Vector3 hh = new Vector3(-0.016f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z); 
					KrugSoundSlider.transform.position = hh;
				}
				if(KrugSoundSlider.transform.position.x > 8.35f)
				{
					// With x = 8.34 the volume is just under 1, so it passes the ff < 1 check in
					// podesiJacinuZvuka.
					Vector3 hh = new Vector3(8.34f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z); 
					KrugSoundSlider.transform.position = hh;
				}
				// Volume follows the clamped position, which is then stored under the G key on
				// every dragged frame.
				podesiJacinuZvuka();
				PlayerPrefsX.SetVector3("soundCirclePositionG", KrugSoundSlider.transform.position);
				
			}
			else if(soundIliEffect == 1)
			{
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, KrugeffectsSlider.transform.position.y, screenPoint.z);
				
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
				
				KrugeffectsSlider.transform.position = curPosition;
				
				if(KrugeffectsSlider.transform.position.x < -0.0172828f)
				{
					Vector3 hh = new Vector3(-0.016f, KrugeffectsSlider.transform.position.y, KrugeffectsSlider.transform.position.z); 
					KrugeffectsSlider.transform.position = hh;
				}
				if(KrugeffectsSlider.transform.position.x > 8.35f)
				{
					Vector3 hh = new Vector3(8.34f, KrugeffectsSlider.transform.position.y, KrugeffectsSlider.transform.position.z); 
					KrugeffectsSlider.transform.position = hh;
				}
				podesiJacinuEfekta();
				PlayerPrefsX.SetVector3("effectsCirclePositionG", KrugeffectsSlider.transform.position);
			}
		}
		
		
		
		// Escape follows the same close path as a hit on ugasi; once this object is inactive its
		// Update no longer runs.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if(prvascena)
			{
				pauzaMenu.SetActive(true);
				KrugSoundSlider.SetActive(false);
				KrugeffectsSlider.SetActive(false);
				gameObject.SetActive(false);
			}
			else
			{
				KrugSoundSlider.SetActive(false);
				KrugeffectsSlider.SetActive(false);
				HolderZaPauzuGlavnaScena.SetActive(true);
				gameObject.SetActive(false);
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			// The drag ends on any release, even when the ray misses every collider.
			drag = false;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform == ugasi.transform)
				{
					if(prvascena)
					{
						pauzaMenu.SetActive(true);
						KrugSoundSlider.SetActive(false);
						KrugeffectsSlider.SetActive(false);
						gameObject.SetActive(false);
					}
					else
					{
						KrugSoundSlider.SetActive(false);
						KrugeffectsSlider.SetActive(false);
						HolderZaPauzuGlavnaScena.SetActive(true);
						gameObject.SetActive(false);
					}
				}
			}
		}
		
		// A press checks ugasi before either circle, so only the first matching branch runs.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform == ugasi.transform)
				{
					if(prvascena)
					{
						pauzaMenu.SetActive(true);
						KrugSoundSlider.SetActive(false);
						KrugeffectsSlider.SetActive(false);
						gameObject.SetActive(false);
					}
					else
					{
						KrugSoundSlider.SetActive(false);
						KrugeffectsSlider.SetActive(false);
						HolderZaPauzuGlavnaScena.SetActive(true);
						gameObject.SetActive(false);
					}
				}
				else if(hit.transform == KrugSoundSlider.transform)
				{
					soundIliEffect = 0;
					drag = true;
					screenPoint = Camera.main.WorldToScreenPoint(KrugSoundSlider.transform.position);
					// The offset keeps the gap between the circle and the pointer's world point: a
					// circle at x 5.0 grabbed at a point at x 5.3 stores offset x -0.3.
					offset = KrugSoundSlider.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, KrugSoundSlider.transform.position.y, screenPoint.z));
				}
				else if(hit.transform == KrugeffectsSlider.transform)
				{
					soundIliEffect = 1;
					drag = true;
					
					screenPoint = Camera.main.WorldToScreenPoint(KrugeffectsSlider.transform.position);
					offset = KrugeffectsSlider.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, KrugeffectsSlider.transform.position.y, screenPoint.z));
				}
			}
		}
	}
	
	/// <summary>
	/// Maps x linearly to volume: (x + 0.016) / 8.366. At the right limit, x = 8.34 gives ≈ 0.9988.
	/// Results below 0, or of 1 or above, are ignored.
	/// </summary>
	private void podesiJacinuZvuka()
	{
		float dd = 8.366f;
		float xx = 0.016f + KrugSoundSlider.transform.position.x;
		float ff = xx / dd;
		if(ff >= 0 && ff < 1)
		{
			pozadinska.volume = ff;
			PlayerPrefs.SetFloat("music", ff);
		}
	}
	
	/// <summary>
	/// Mirrors podesiJacinuZvuka for the effects circle, setting zvukzaklik volume and the
	/// "effects" key.
	/// </summary>
	private void podesiJacinuEfekta()
	{
		float dd = 8.366f;
		float xx = 0.016f + KrugeffectsSlider.transform.position.x;
		float ff = xx / dd;
		if(ff >= 0 && ff < 1)
		{
			zvukzaklik.volume = ff;
			PlayerPrefs.SetFloat("effects", ff);
		}
	}
}
