/*
 * Keeps two persisted on/off settings in PlayerPrefs. "music" drives the volume of pozadinska, and
 * "zvuk" drives every effect source through Ukljuci and Iskljuci. Start applies the stored values,
 * writing 1 when a key is missing. Each Iksic object is shown while its setting is 0. Update casts
 * each left click from the main camera, plays the click sound for any Dugmici entry, and toggles a
 * setting when DugmeMuzika or DugmeZvuk is hit.
 */
using UnityEngine;

public class SkriptaZaZvukeGlavna : MonoBehaviour {
	public Transform[] Dugmici;
	public Transform DugmeMuzika;
	public Transform DugmeZvuk;
	public GameObject IksicSoundEffects;
	public GameObject IksicMusic;

    public AudioSource pozadinska;


    public AudioSource zvukzaklik;

    public AudioSource zvukzaOlovku1;
    public AudioSource zvukzaOlovku2;
    public AudioSource zvukzaOlovku3;

    public AudioSource zvukzaSestarILenjire1;
    public AudioSource zvukzaSestarILenjire2;
    public AudioSource zvukzaSestarILenjire3;

    public AudioSource zvukzaSestarILenjire4;
    public AudioSource zvukzaSestarILenjire5;
    public AudioSource zvukzaSestarILenjire6;
    public AudioSource zvukzaSestarILenjire7;

    public AudioSource zvukzaSestarILenjire8;
    public AudioSource zvukzaSestarILenjire9;
    

    public AudioSource zvukzaudarac;

    public AudioSource zvukzapromasaj;

    public AudioSource zvukzaZvezdicu1;
    public AudioSource zvukzaZvezdicu2;
    public AudioSource zvukzaZvezdicu3;



    private int brojdugmica;

	// Use this for initialization
	void Start () {
		// On first run the key is created as 1, so music starts on.
		if (!PlayerPrefs.HasKey ("music")) {
						PlayerPrefs.SetInt("music",1);
						pozadinska.volume = 1f;
						IksicMusic.SetActive(false);
				}else if (PlayerPrefs.GetInt("music") == 0){
					pozadinska.volume = 0f;
			IksicMusic.SetActive(true );
				}else if (PlayerPrefs.GetInt("music") == 1){
					pozadinska.volume= 1f;
			IksicMusic.SetActive(false);
				}
		// Music always starts playing; muting works only through volume 0, so turning it back on
		// needs no restart.
		pozadinska.Play ();
		if (!PlayerPrefs.HasKey ("zvuk")) {
			PlayerPrefs.SetInt("zvuk",1);
			Ukljuci();
			IksicSoundEffects.SetActive(false);
		}else if (PlayerPrefs.GetInt("zvuk") == 0){
			Iskljuci ();
			IksicSoundEffects.SetActive(true);
		}else if (PlayerPrefs.GetInt("zvuk") == 1){
			     Ukljuci();
			   IksicSoundEffects.SetActive(false);
		}




        // The button count is cached here, so Update loops over the Dugmici length as it was at
        // Start.
        brojdugmica = Dugmici.Length;
	}

	/// <summary>
	/// Sets every effect source to full volume. Iskljuci mirrors it with 0. Neither touches
	/// pozadinska, and any new effect source must be added to both.
	/// </summary>
	private void Ukljuci(){
		zvukzaklik.volume = 1f;

		zvukzaOlovku1.volume = 1f;
		zvukzaOlovku2.volume = 1f;
		zvukzaOlovku3.volume = 1f;

		zvukzaSestarILenjire1.volume = 1f;
		zvukzaSestarILenjire2.volume = 1f;
		zvukzaSestarILenjire3.volume = 1f;
		zvukzaSestarILenjire4.volume = 1f;
		zvukzaSestarILenjire5.volume = 1f;
		zvukzaSestarILenjire6.volume = 1f;
		zvukzaSestarILenjire7.volume = 1f;
		zvukzaSestarILenjire8.volume = 1f;
		zvukzaSestarILenjire9.volume = 1f;
		
		zvukzaudarac.volume = 1f;

        zvukzaZvezdicu1.volume = 1f;
        zvukzaZvezdicu2.volume = 1f;
        zvukzaZvezdicu3.volume = 1f;

		zvukzapromasaj.volume = 1f;
	}


	private void Iskljuci(){
		zvukzaklik.volume = 0f;
		zvukzaOlovku1.volume = 0f;
		zvukzaOlovku2.volume = 0f;
		zvukzaOlovku3.volume = 0f;

        zvukzaSestarILenjire1.volume = 0f;
        zvukzaSestarILenjire2.volume = 0f;
        zvukzaSestarILenjire3.volume = 0f;
        zvukzaSestarILenjire4.volume = 0f;
        zvukzaSestarILenjire5.volume = 0f;
        zvukzaSestarILenjire6.volume = 0f;
        zvukzaSestarILenjire7.volume = 0f;
        zvukzaSestarILenjire8.volume = 0f;
        zvukzaSestarILenjire9.volume = 0f;
        
        zvukzaudarac.volume = 0f;

        zvukzaZvezdicu1.volume = 0f;
        zvukzaZvezdicu2.volume = 0f;
        zvukzaZvezdicu3.volume = 0f;

		zvukzapromasaj.volume = 0f;
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hitingObject;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray,out hitingObject)){
			
				// Every Dugmici entry equal to the hit transform plays the click, independent of
				// the two toggle checks below.
				for (int i=0; i<brojdugmica; i++) {		//izvrsava se za svaki tag button dok ne nadje koji je button kliknut

						if (hitingObject.transform == Dugmici [i].transform) 
						{
							zvukzaklik.Play();
						}
					}
				if (hitingObject.transform == DugmeMuzika.transform) {
						// Flips the stored value between 0 and 1 and keeps the volume and the
						// marker in step with it. Any other stored value leaves everything
						// unchanged.
						if(PlayerPrefs.GetInt("music") == 0){
							pozadinska.volume = 1f;
							PlayerPrefs.SetInt("music",1);
							IksicMusic.SetActive(false);
							} else if (PlayerPrefs.GetInt("music") == 1){
								pozadinska.volume = 0f;
							PlayerPrefs.SetInt("music",0);
							IksicMusic.SetActive(true);
							}
						} 
				if (hitingObject.transform == DugmeZvuk.transform) {
					// The same flip for effects: turning on calls Ukljuci and stores 1, and
					// turning off calls Iskljuci and stores 0.
					if(PlayerPrefs.GetInt("zvuk") ==0){
								Ukljuci();
							PlayerPrefs.SetInt("zvuk",1);
						IksicSoundEffects.SetActive(false);
					} else if (PlayerPrefs.GetInt("zvuk") == 1){
							Iskljuci();
							PlayerPrefs.SetInt("zvuk",0);
						IksicSoundEffects.SetActive(true);
					}
				}
			}
		}
	}
}
