/*
 * Runs a settings panel with two draggable circles whose x positions set the volume of a music
 * source and an effects source. A press raycasts for a circle or for the close object ugasi. A
 * circle hit starts a drag, and each dragged frame moves that circle to the pointer's x, clamps
 * it, turns x into a volume and saves both in PlayerPrefs. Closing hides the circles, activates
 * pauzaMenu or HolderZaPauzuGlavnaScena and disables this object.
 */
using UnityEngine;
public class ZaHolderSettings : MonoBehaviour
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
		// Every enable clears prvascena, so the close paths below choose HolderZaPauzuGlavnaScena
		// unless prvascena is set true again after enabling.
		prvascena = false;
		KrugSoundSlider.SetActive(true);
		KrugeffectsSlider.SetActive(true);
		// On the first enable only default positions are stored, and the circles stay where the
		// scene placed them; later enables apply the last saved positions.
		if (!PlayerPrefs.HasKey("inicijalizovaoPoziciju"))
		{
			PlayerPrefs.SetInt("inicijalizovaoPoziciju", 1);
			PlayerPrefsX.SetVector3("soundCirclePosition", new Vector3(4.102462f, 1.166113f, -15.90652f));
			PlayerPrefsX.SetVector3("effectsCirclePosition", new Vector3(4.102463f, -2.603939f, -16.12792f));
		}
		else
		{
			KrugSoundSlider.transform.position = PlayerPrefsX.GetVector3("soundCirclePosition");
			KrugeffectsSlider.transform.position = PlayerPrefsX.GetVector3("effectsCirclePosition");
		}
	}
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This block runs before the release check below, so the frame in which the button is
		// released still moves the circle once.
		if(drag) 
		{
			if(soundIliEffect == 0)
			{
				// Only the pointer's x changes here; y and depth match the point used for offset
				// at grab time, so an unmoved pointer leaves the circle exactly where it was.
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, KrugSoundSlider.transform.position.y, screenPoint.z);
				
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
				
				KrugSoundSlider.transform.position = curPosition;
				
				// Clamps x to the track: x = -0.5 becomes -0.016, which maps to volume 0, and x =
				// 9 becomes 8.34.
				if(KrugSoundSlider.transform.position.x < -0.0172828f)
				{
					Vector3 hh = new Vector3(-0.016f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z); 
					KrugSoundSlider.transform.position = hh;
				}
				if(KrugSoundSlider.transform.position.x > 8.35f)
				{
					Vector3 hh = new Vector3(8.34f, KrugSoundSlider.transform.position.y, KrugSoundSlider.transform.position.z); 
					KrugSoundSlider.transform.position = hh;
				}
				// Volume is read from the clamped x, and the position is then saved on every
				// dragged frame.
				podesiJacinuZvuka();
				PlayerPrefsX.SetVector3("soundCirclePosition", KrugSoundSlider.transform.position);
				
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
				PlayerPrefsX.SetVector3("effectsCirclePosition", KrugeffectsSlider.transform.position);
			}
		}



		// Escape closes the panel the same way as the ugasi object; disabling this object stops
		// its Update until it is enabled again.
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
			// Any release ends the drag, whether or not the ray hits anything.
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

		// A press tests ugasi first, then the music circle, then the effects circle, and acts only
		// on the first match.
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
					// The offset is the circle's position minus the world point under the pointer,
					// so a circle at x 4.1 grabbed where that point is at x 3.9 keeps an offset of
					// 0.2 instead of jumping under the pointer.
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
	/// Volume is (x + 0.016) / 8.366. For example, x = 4.102 gives 4.118 / 8.366 ≈ 0.49. At x =
	/// -0.016 the result is 0, which mutes.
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
	/// Uses the same mapping as podesiJacinuZvuka, applied to the effects circle, zvukzaklik and
	/// the "effects" key.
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
