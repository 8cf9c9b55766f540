using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// GLAVNA SKRIPTA SCENE KOJA SADRZI LOGIKU GEJMPLEJA
public class Glavna : MonoBehaviour
{
	#region varijable
	/// <summary>
	/// Static, so it outlives a level reload; Start sets it from the "nastrelice" pref, and when
	/// true the touch-arrow path in Update replaces tilt and keys.
	/// </summary>
	public static bool naStrelice = false;		
	/// <summary>
	/// Gates opening HolderZaPauzu from Escape and the pause message on app suspend; Umro clears it
	/// at game over so the pause panel cannot open over the end screen.
	/// </summary>
	public bool PozoviFunkcijuZaPauzu = true;

	/// GRANICE KRETANJA KORPE PO X OSI
	private float granicalevo = -14.5f;
	/// <summary>
	/// Both limits are overwritten in Start from the screen width, so these initial values matter
	/// only until then.
	/// </summary>
	private float granicadesno = +14.5f;
	
	/// ODREDJUJE DA LI KORPA MOZE DA SE KRECE LEVO ILI DESNO U NARED NOM FREJMU
	private bool dozvoljenolevo = true;
	/// <summary>
	/// Recomputed every Update from korpa's x against the limits; they only block motion toward the
	/// crossed edge, so korpa can overshoot by one frame's step but can always move back inward.
	/// </summary>
	private bool dozvoljenodesno = true;
	
	/// VEKTOR XYZ KOJI DEFINISE KRETANJE KORPE
	private Vector3 pravac = Vector3.zero;
	
	/// BRZINA KRETANJA KORPE
	private float brzina= 50.0f;
	
	/// 	OVDE SE NALAZE OGRANICENJA U KOJIMA SE RACUNA DODIR ELEMENATA SA KORPOM
	/// 	KORPA JE CENTAR, GRANICE SU GORE-DOLE/LEVO-DESNO
	private float granicaZaHvatanjeGornja = -8.0f;
	/// <summary>
	/// Catch band in world y: an item's first child counts only while its y is strictly between -9
	/// and -8, and anything below -9 is treated as missed.
	/// </summary>
	private float granicaZaHvatanjeDonja = -9.0f;
	/// <summary>
	/// Half-width of the catch box around korpa's x: with korpa at x = 1, a catch needs x between
	/// -1.7 and 3.7.
	/// </summary>
	private float granicaZaHvatanjeLevo = 2.7f;
	private float granicaZaHvatanjeDesno = 2.7f;
	/// <summary>
	/// Wider half-width used for the near-miss test; with korpa at x = 1, a stvorenja item passing
	/// below the band at x = 4.5 is outside the catch box but inside this one, so it scores a near
	/// miss.
	/// </summary>
	private float granicaZaHvatanjeLevoNMiss = 4f;
	private float granicaZaHvatanjeDesnoNMiss = 4f;
	
	/// KORPA
	public GameObject korpa;
	
	/// BROJ ZIVOTA, ZAVISI OD IZABRANOG MODA
	private int brojzivota=5;
	
	private Vector3 testpravac = Vector3.zero;
	
	/// BROJAC ZA NEAR MISS
	private int brojacNearMiss = 1;
	
	/// TEKST SA POENIMA KOJI SE CRTAJU NA EKRAN
	public TextMesh pozitivnipoenitext;
	public TextMesh negativnipoenitext;
	/// <summary>
	/// Running score; catches, near misses, clearings and combos all add to it, and Umro writes it
	/// to PlayerPrefs at game over.
	/// </summary>
	private int pozitivniPoeni = 0;
	private int negativniPoeni = 0;
	
	/// VEKTOR NA KOJI SE SKLANJAJU ELEMENTI KOJI VISE NISU U IGRI
	/// <summary>
	/// Parking spot far outside the view. Pooled items, point popups and the heart popup are moved
	/// here when they leave play.
	/// </summary>
	private Vector3 vektor200 = new Vector3(200, 200, 200);
	
	// bool da li je korisnik jos uvek ziv ili mrtav
	// ako je mrtav, korpa se vise ne pomera
	private bool booleanZivIliMrtav = true;
	
	private float sirinaKorpePolovina;
	
	// PAUZA - HOLDER KOJI SE AKTIVIRA AKO JE PRITISNUT KEYCODE.ESCAPE ILI DUGME ZA PAUZU
	public GameObject HolderZaPauzu;
	/// <summary>
	/// Free spawn x positions, stored as boxed floats; NamestiElement unboxes them with a float
	/// cast, so only float values may be added.
	/// </summary>
	private ArrayList ListaPozicija;
	/// <summary>
	/// Recently used spawn positions in spawn order; once it holds more than
	/// brojMogucihPozicijaPola entries, the oldest goes back to ListaPozicija.
	/// </summary>
	private ArrayList ListaUpotrebljenihPozicija;
	/// <summary>
	/// Number of 3-unit-wide spawn columns across the screen, computed once in Start.
	/// </summary>
	private int brojMogucihPozicija;
	private int brojMogucihPozicijaPola;
	
	// OVAJ TEXT - LABELA JE ZAPRAVO PRIKAZANI BROJ ZIVOTA
	public TextMesh brojzivotatext;

	// DUGME ZA PAUZU
	public Transform dugmeZaPauzu;

	// OVAJ HOLDER DRZI U SEBI AKTIVNE SLATKISE KOJI IMAJU ANIMACIJU PADANJA NA SCENI
	public Transform HolderZaAktivneSlatkise;
	
	// OVAJ HOLDER DRZI U SEBI AKTIVNE SPECIJALKE
	public Transform HolderZaAktivneSpecijalke;
	
	// OVAJ HOLDER DRZI U SEBI AKTIVNA STVORENJA
	public Transform HolderZaAktivnaStvorenja;

	private int testbrojac;
	
	// INDEKS - KOJEG HOLDERA
	private int indeksOdgovarajucegHoldera;
	
	// HOLDER ZA NEAR MISS
	public GameObject HolderNearMiss;
	
	// BROJ NEAR-MISS POENA
	private int brnmTemp = 0;
	/// <summary>
	/// Near-miss chain total: each near miss adds its kind's bonus to this value and then adds the
	/// whole value to the score, so a second 50-point near miss pays 100. Umro resets it to 0.
	/// </summary>
	public TextMesh brojPoenaNearMiss;
	
	// OBRNUTE KONTROLE - AKTIVIRA SE KAD KORPA UHVATI DUHA
	private bool reverse=false;
	
	// BROJ POENA KOJI SE DODELJUJE ZA UHVACENI SLATKIS
	private int brojpoena=0;
	
	// TEKSTOVI SA POENIMA NAD KORPOM
	public TextMesh brpoenaText1;
	/// <summary>
	/// Five popup slots show the points over korpa; each slot has a text in this set and a twin in
	/// the brpoena2Text set, and both get the same string.
	/// </summary>
	public TextMesh brpoenaText2;
	public TextMesh brpoenaText3;
	public TextMesh brpoenaText4;
	public TextMesh brpoenaText5;

	public TextMesh brpoena2Text1;
	public TextMesh brpoena2Text2;
	public TextMesh brpoena2Text3;
	public TextMesh brpoena2Text4;
	public TextMesh brpoena2Text5;
	
	// POSTOJI 5 PRAZNIH OBJEKATA KOJI SLUZE KAO HOLDERI ZA TEKSTOVE SA POENIMA NAD KORPOM
	public GameObject Pojencici1;
	/// <summary>
	/// Each slot's first child carries the popup Animation and that child's first child is the
	/// visible part, which the CekajSekundu coroutines toggle.
	/// </summary>
	public GameObject Pojencici2;
	public GameObject Pojencici3;
	public GameObject Pojencici4;
	public GameObject Pojencici5; 
	// START
	// DA LI JE ANIMACIJA ZA ODGOVARAJUCI HOLDER TEKSTA U TOKU
	private bool pustenaAnimZaPoencice1 = false;
	private bool pustenaAnimZaPoencice2 = false;
	private bool pustenaAnimZaPoencice3 = false;
	private bool pustenaAnimZaPoencice4 = false;
	private bool pustenaAnimZaPoencice5 = false;
	/// <summary>
	/// Colour saved before a popup text is blacked out while booleankojijezasvecu is set, and
	/// restored when that popup ends.
	/// </summary>
	private Color bojateksta;
	// END
	
	// EFEKAT KOJI SE KORISTI KAD KORPA POKUPI DUHA
	public GameObject Efekat_duh;
	// HOLDER KOJI SE AKTIVIRA NA KRAJU IGRICE
	public GameObject HolderZaKraj;
	
	// TEXT SA SKOROM NA KRAJU IGRICE
	public TextMesh TextScoreZaTablu;
	/// <summary>
	/// Static result flag set at game over: true only when this run beat, or first created, the
	/// stored high score for the current mode.
	/// </summary>
	public static bool ostvarenhighscore = false;
	
	//bool za proveru da li da zaustavi Gameplay
	private bool zaustavigameplay = false;
	
	// KLIKOM NA OVO SE IGRA RESTARTUJE
	public TextMesh TempTekstZaUmroJe;
	
	// PARTICLES
	public GameObject partiklici;
	/// <summary>
	/// Child count captured before UnistiDobre starts moving children out, since the live count
	/// shrinks as each one is reparented.
	/// </summary>
	private int tempbrslatkisi;
	 
	// BROJAC ZA UNISTENJE LOSIH STVARI KOJE KORISTI SPECIJALKA BOMBA
	private int tempbrstvorenja;
	
	// SLICICE KOJE SE INSTANCIRAJU NA MESTU UNISTENOG STVORENJA ILI SLATKISA
	public GameObject slicicabum1;
	public GameObject slicicazap2;
	
	// OVO SU 3D TEXT-OVI KOJI SE INSTANCIRAJU NA MESTU UNISTENOG ELEMENTA
	public GameObject TriDTextZzzzz;
	public GameObject TriDTextZzzzz2;
	
	/// <summary>
	/// 50-slot arrays indexed by the loop counter of UnistiDobre and UnistiLose, so they hold
	/// entries for at most 50 items per clearing.
	/// </summary>
	private GameObject[] nastaseinstancira;
	private GameObject[] tekstovinastaseinstancira;
	/// <summary>
	/// Last image and text spawned by InstancirajPartiklNaToMesto; each call stores the previous
	/// pair into the arrays before replacing them.
	/// </summary>
	private GameObject sta;
	private GameObject sta1;
	/// <summary>
	/// Points for the item being cleared; it keeps its previous value when the kind index matches
	/// no branch.
	/// </summary>
	private int poenispecijal;
	private Vector3 pozicijagde1;
	// HOLDER SA ANIMACIJOM ZA NOVI ZIVOT
	public GameObject zSrce;
	/// <summary>
	/// Spawn point; NamestiElement replaces only x, so every item starts at y 0, z 0 and falls
	/// through its "Pada" clip.
	/// </summary>
	private Vector3 pocetnaPozicija = new Vector3(200,0,0);
	
	/// <summary>
	/// When true, catching a stvorenja item shows a points popup instead of calling Umro or
	/// reversing controls, and popup texts are drawn black.
	/// </summary>
	private bool booleankojijezasvecu = false;
	
	public TextMesh BrojElementaTekst;
	public TextMesh BrojTalasaTekst;
	public TextMesh BrzinaPadanjaTekst;
	public TextMesh VerovatnoceElemenataTekst;
	
	private bool booleandaljedobar = false;
	
	//NASTAVAK RAZNIH VARIJABLI
	private int brojTalasa;
	/// <summary>
	/// Counts spawns in the current wave; in wave 0 its value picks slatkisi or stvorenja in
	/// PustiElement.
	/// </summary>
	private int brojElementaZaPrviTalas;
	private int brojElemenataZaSpecijal;

	/// <summary>
	/// Total spawn counter whose multiples of 12 and 5 trigger the extra bursts in PustiGameplay.
	/// </summary>
	private int brojElemenataUkupno;
	/// <summary>
	/// Kind of the next spawn after wave 0: 0 slatkisi, 1 stvorenja, 2 specijalke. Each spawn sets
	/// it for the one after.
	/// </summary>
	private int indeksSledecegElementa;
	/// <summary>
	/// Delay between loop steps of a wave; SmanjiVremeCekanjaNaSledeci lowers it on even wave
	/// numbers.
	/// </summary>
	private float vremeCekanjaNaSledeci = 1f;
	private int randomZaIndeksSledecegElementa;
	/// <summary>
	/// Index into the per-kind pool array for the item about to spawn.
	/// </summary>
	private int randomZaKonkretniElementKojiSePusta;
	
	// BROJ ELEMENATA U TRENUTNOM TALASU
	private int brojacPotrebnihDaSeUbrza = 10;
	
	// ODREDJUJE POSLE KOLIKO ELEMENATA STIZE JEDNA SPECIJALKA
	private int potrebanBrojZaSpecijal = 15;
	
	// GRANICA ZA RANDOM VREDNOST IZMEDJU 1-100: AKO JE RANDOM VECI OD GRANICE, SLEDECE JE STVORENJE,
	// U SUPROTNOM SLATKIS
	private int granicaZaSetovanjeSledecegElementa = 50;
	
	// BRZINA ANIMACIJE PADANJA
	private float brzinaAnimacijeZaPadanje = 1.5f;
	
	// GRANICE ZA RANDOMIZOVANJE KONKRETNOG SLATKISA/STVORENJA/SPECIJALKE
	private int granicaSl1 = 50;
	/// <summary>
	/// These starting values are always overwritten by NamestiElement before use; they are
	/// cumulative cut points on pomRandom, which runs 0 to 99.
	/// </summary>
	private int granicaSl2 = 60;
	private int granicaSl3 = 70;
	private int granicaSl4 = 80;
	
	private int granicaSt1 = 50;
	private int granicaSt2 = 60;
	private int granicaSt3 = 70;
	
	private int granicaSp1 = 50;
	private int granicaSp2 = 60;
	
	/// <summary>
	/// Random 0..99 compared against the cumulative cut points, so with cut points 35, 61, 78 and
	/// 90 the five slatkisi kinds come out 35, 26, 17, 12 and 10 percent of the time.
	/// </summary>
	private int pomRandom = 50;
	private float pocetna_brzina = 0.0001f;
	
	// HOLDERI ZA NEAKTIVNE OBJEKTE, ZA SVAKI OD TIPOVA
	public Transform[] HolderiZaSlatkise;
	/// <summary>
	/// Pool holders, one per kind, in the same order as the name checks: the element index chosen
	/// from the name decides which pool an item returns to.
	/// </summary>
	public Transform[] HolderiZaStvorenja;
	public Transform[] HolderiZaSpecijalke;
	
	// INDEX SLEDECE POZICIJE
	private int randomIndeksZaPoziciju = 0;
	// POZICIJA IZABRANA IZ LISTE
	private float pozicijaIzListe = 0f;
	// RANDOMIZIRANJE ZARAD BRZINE OBJEKTA KOJI PADA
	private float randomizatorZaBrzinuPadanja = 0f;
	
	
	/// CESTO KORISCENO
	private Transform tempSlatkis;	// temp slatkis
	private Transform tempStvorenje;// temp stvorenje
	private Transform tempSpecijalka; // temp spec
	
	// SLICICA ZA AKTIVIRANJE BOMBE
	public GameObject SlicicaZaBombu;
	
	/// ZVUK
	public GameObject HolderZaZvuke;
	
	/// STRELICE
	public GameObject StrelicaLevo;
	public GameObject StrelicaDesno;
	/// <summary>
	/// Set by the touch raycasts of the current frame only and cleared after use, so a lifted
	/// finger stops counting on the very next frame.
	/// </summary>
	private bool pritisnutolevo;
	private bool pritisnutodesno;
	/// <summary>
	/// Set true when only the right arrow is held and false when only the left is held, and
	/// consulted when both are held: holding right and then adding left gives NaLevoStrelice, so
	/// the newly added arrow wins.
	/// </summary>
	private bool poslednjelevo;
	/// <summary>
	/// Growth factor applied each frame an arrow keeps pressing in the same direction.
	/// </summary>
	public float koeficijent_ubrzanja = 1.5f;
	private float temp_pravac_x;
	
	/// KOMBO
	private int komboOznaka;
	/// <summary>
	/// Next free slot, 0 to 4, in komboarray and in the row of combo marker objects.
	/// </summary>
	private int rbUkombou;
	/// <summary>
	/// While petslicica is true, marks are written to tempkomboarray at this index instead, up to
	/// five of them.
	/// </summary>
	private int temprbukombou;
	public GameObject[] oznakeZaKombo;
	/// <summary>
	/// True during the 0.3 s before the combo markers are hidden after a reset.
	/// </summary>
	private bool petslicica;
	public TextMesh tekst_poeni_za_kombo;
	public TextMesh naslov_za_kombo;
	public TextMesh naslov_za_kombo_pozadina;
	public GameObject animacija_za_kombo;
	/// <summary>
	/// Largest valid combo mark; KomboSistem resets the combo for any mark outside 1 to 11.
	/// </summary>
	private int maxZakombo = 11;
	/// <summary>
	/// Holds the five combo marks, which are the primes 2, 3, 5, 7 and 11, one per slatkisi kind,
	/// so ProveriKombo can identify a set of five by its product.
	/// </summary>
	private int[] komboarray = new int[5];
	private int[] tempkomboarray = new int[5];
	
	/// <summary>
	/// Raised for each specijalka spawn; the item with index 2 may spawn only when it is above 2,
	/// after which it is set to 0. Starting at 3 lets the first one appear early, and later at
	/// least two other specijalke come between two of them.
	/// </summary>
	private int minimalniRazmakIzmedjuZivota = 3;
	
	/// <summary>
	/// Private static and only read here; it selects the tilt path in Update and the 600 speed in
	/// arrow mode.
	/// </summary>
	private static bool telefon = true;
	/// <summary>
	/// Static pause flag; Escape and the pause button clear it, and korpa only moves and reads tilt
	/// while it is true. Start sets it back to true on each load.
	/// </summary>
	public static bool nijepauza = true;
	/// <summary>
	/// Catches, including near misses, are tested only while this is true; GubiZivot clears it for
	/// about three seconds and Umro clears it for good at game over.
	/// </summary>
	public static bool booleanUIgriJe = true;
	
	#endregion
	
	/// <summary>
	/// Unity calls this with true when the app is suspended; the message goes to an object found by
	/// name, so a scene without "HolderHeader" would make Find return null here.
	/// </summary>
	private void OnApplicationPause(bool pauza)
	{
		if (pauza)
		{
			if (PozoviFunkcijuZaPauzu)
			{
				GameObject.Find("HolderHeader").gameObject.SendMessage("PodigniPauzu");
			}
		}
	}
	
	private void OnEnable()
	{
		// Runs every time this component is enabled, not only on the first load.
		GameObject.Find ("GooglovBanner").gameObject.SendMessage("Skloni");
	}
	
	// Use this for initialization
	private void Start ()
	{
		// A missing key reads as 0, so arrow control is used only when the stored value is exactly
		// 1.
		int mod_strelice = PlayerPrefs.GetInt("nastrelice",0);
		if(mod_strelice == 1)
		{
			naStrelice = true;
		}
		else
		{
			naStrelice = false;
		}
		// Static fields survive Application.LoadLevel, which Update uses for restart, so they are
		// reset here for each new round.
		PozoviFunkcijuZaPauzu = true;
		nijepauza = true;
		booleanUIgriJe = true;
		
		// ZVUCI
		HolderZaZvuke.SendMessage("PustiGlavnaTema");

		// ne dozvoljava da telefon odlazi u sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// World x of the screen's top-right corner; the code assumes the view is centred on x = 0,
		// so the left edge is taken as -vektor.
		float vektor = (Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0))).x;
		// The limits are not symmetric: with vektor = 16, korpa may move right to 12.5 and left to
		// -13.5.
		granicadesno = vektor - 3.5f;
		granicalevo = -vektor + 2.5f;
		
		float duzinaEkrana = vektor * 2;
		// The cast applies to duzinaEkrana before the division, so this is integer division:
		// vektor = 16 gives 32 / 3 = 10 columns and brojMogucihPozicijaPola = 5.
		brojMogucihPozicija = (int)duzinaEkrana / 3;
		brojMogucihPozicijaPola = brojMogucihPozicija /2;
		// svaka pozicija je siroka 3 jedinice, pozicije su centrirane oko nule
		float startX = 0f;
		// For 10 columns startX is 1.5 - 5*3 = -13.5, giving -13.5, -10.5, ..., 13.5; for 11
		// columns it is -15, giving -15 to 15. Either way the set is symmetric around 0.
		if(brojMogucihPozicija % 2 == 0)
		{
			startX = 1.5f - (brojMogucihPozicija/2)*3;
		}
		else
		{
			startX = 0 - (brojMogucihPozicija/2)*3;
		}
		
		ListaPozicija = new ArrayList(brojMogucihPozicija);
		ListaUpotrebljenihPozicija = new ArrayList(brojMogucihPozicija/2 + 1);
		// inicijalizacija liste pozicija
		for(int i=0; i < brojMogucihPozicija; i++)
		{
			// startX is a float, so every element is boxed as a float, which the unboxing in
			// NamestiElement requires.
			ListaPozicija.Add(startX + i*3);
		}
		
		/// BROJ ZIVOTA PREMA IZABRANOM MODU
		if(PlayerPrefs.GetInt("mode",5) == 5)
		{
			brojzivota = 5;
		}
		else if(PlayerPrefs.GetInt("mode",5) == 3)
		{
			brojzivota = 3;
		}
		else if(PlayerPrefs.GetInt("mode",5) == 1)
		{
			brojzivota = 1;
		}
		// Filled by InstancirajPartiklNaToMesto during bomb and candle clearings.
		nastaseinstancira = new GameObject[50];
		tekstovinastaseinstancira = new GameObject[50];
		
		// broj zivota 
		brojzivotatext.text = brojzivota.ToString();

		// setovanje pozicije
		HolderNearMiss.transform.position = new Vector3(vektor -17.77778f, 6.74f, 0.35f);
		
		// Detaching keeps the icon's world position while taking it out of its parent's hierarchy;
		// Update raycasts against its transform for taps.
		SlicicaZaBombu.transform.parent = null;
		
		/// SETOVANJE KOMBO OZNAKA U DONJI LEVI UGAO
		float vectorx = (Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0))).x;
		// Moves the parent of the combo marker row to the left screen edge at y -10.
		oznakeZaKombo[0].transform.parent.position = new Vector3(vectorx, -10f,0);
		
		GameObject.Find("Komunikacija").SendMessage("ObustaviReklame");
	}
	
	private void NaDesnoStrelice()
	{
		// Keeps growing a step that already points right; otherwise it seeds a tiny positive
		// value, so switching from left to right drops the old motion at once and the minimum-step
		// clamp in Update supplies the actual move.
		if(pravac.x>0f)
		{
			pravac.x = pravac.x *koeficijent_ubrzanja;
		}
		else
		{
			// On the phone path, a finger on the arrow keeps this seed clamped to 0.00035 per
			// frame, and 0.00035 * 600 gives a 0.21-unit move each frame.
			pravac.x = 0f + 0.00001f;
		}
	}
	private void NaLevoStrelice()
	{
		if(pravac.x<0){
			pravac.x = pravac.x * koeficijent_ubrzanja;
		}
		else
		{
			pravac.x = 0f - 0.00001f;
		}
	}
	
	private void Update () 
	{
		///  PRITISAK NA ESC SIMULIRA KLIK NA DUGME ZA PAUZU
		if(Input.GetKeyDown(KeyCode.Escape)) 
        {
        	// Escape always stops korpa by clearing nijepauza, while the panel opens only when
        	// pausing is allowed.
        	nijepauza = false;
        	if(PozoviFunkcijuZaPauzu)
        	{
            	// Assumes whatever hides HolderZaPauzu sets nijepauza back to true, since nothing
            	// in this class does.
            	HolderZaPauzu.SetActive(true);
        	}
        }
        
		if(Input.GetMouseButtonUp(0))
		{
			RaycastHit hit;
		
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// One ray per mouse release, checked against the restart text, the pause button and
			// the bomb icon.
			if(Physics.Raycast(ray, out hit))
		  	{
				// Restart reloads the current level, so all scene objects start over and Start
				// resets the static flags.
				if(hit.transform == TempTekstZaUmroJe.transform){
					Application.LoadLevel(Application.loadedLevel);
				}
				if(hit.transform == dugmeZaPauzu.transform)
				{
					nijepauza = false;
					HolderZaPauzu.SetActive(true);
				}
				
				if(hit.transform == SlicicaZaBombu.transform)
				{
					// The icon is hidden before the clearing, so a bomb can be triggered only once
					// per appearance of the icon.
					SlicicaZaBombu.SetActive(false);
					AktivirajBombu();
				}
			}
		}
#region STRELICE	
		if(naStrelice && Input.touchCount > 0)
		{

			// Every active touch is raycast, so a finger on each arrow sets both flags in the same
			// frame.
			for(int k = 0; k < Input.touchCount; k++) 
			{
				RaycastHit hit;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(k).position);
				if(Physics.Raycast(ray, out hit))
			  	{
					if(hit.transform == StrelicaLevo.transform)
					{
						pritisnutolevo = true;
					}
					if(hit.transform == StrelicaDesno.transform)
					{
						pritisnutodesno = true;
					}
				}
			}
			// With both arrows held, the direction comes from poslednjelevo, and reverse swaps
			// which helper runs in every branch.
			if(	pritisnutolevo && pritisnutodesno )
			{
				if(poslednjelevo){
					if(!reverse)
					{
						NaLevoStrelice();
					}
					else
					{
						NaDesnoStrelice();
					}
				}
				else
				{
					if(!reverse)
					{
						NaDesnoStrelice();
					}
					else
					{
						NaLevoStrelice();
					}
				}
			}
			else
			{
				if(pritisnutodesno)
				{
						// Holding only the right arrow records true here, so a left press added
						// next is the one obeyed.
						poslednjelevo = true;
					if(!reverse)
					{
						NaDesnoStrelice();
					}
					else
					{
						NaLevoStrelice();
					}
				}
				else if(pritisnutolevo)
				{
						poslednjelevo = false;
					if(!reverse)
					{
						NaLevoStrelice();
					}
					else
					{
						NaDesnoStrelice();
					}
				}
			}
			
			// Cleared after use so the next frame starts with no arrow pressed unless a touch hits
			// one again.
			pritisnutolevo = false;
			pritisnutodesno = false;
		}
		else if(naStrelice && Input.touchCount == 0)
		{
			// With no touch, the step is halved each frame until it falls within ±0.00001, then
			// kept as it is.
			if(pravac.x > 0.00001f || pravac.x<-0.00001f )
			{
				pravac.x = pravac.x / 2;
			}
		}
#endregion

		// DA LI KORPA SME DA SE KRECE LEVO/DESNO PREMA GRANICAMA EKRANA
		if(korpa.transform.position.x > granicadesno)
		{
			// Because granicalevo is below granicadesno, this block and the next cannot both find
			// korpa out of range, so the flags never block both directions.
			dozvoljenodesno = false;
			dozvoljenolevo = true;
		}
		else
		{
			dozvoljenodesno = true;
		}
		if(korpa.transform.position.x < granicalevo)
		{
			dozvoljenolevo = false;
			dozvoljenodesno = true;
		}
		else
		{
			dozvoljenolevo = true;
		}
		
		////////////////////// TELEFON/////////////////////
		if(telefon && nijepauza && !naStrelice)
		{
			// Tilt sets the step directly, so it does not build up across frames; a tilt of 0.3 at
			// 60 fps gives 0.3 * 0.0167 * 50, about 0.25 units per frame.
			if(!reverse)
				pravac.x = Input.acceleration.x;
			else
				pravac.x = -Input.acceleration.x;
		}
		else if(!naStrelice)
		{
		/////////////////// TASTATURA ////////////////////////
		if( Input.GetKey(KeyCode.D) )
		{
			// The keyboard step is fixed at 1.5, about 1.25 units per frame at 60 fps after the
			// deltaTime and speed factors.
			if(!reverse)
				pravac.x = 1.5f;
			else
				pravac.x = -1.5f;
		}
		else if( Input.GetKey(KeyCode.A)  )
		{
			if(!reverse)
				pravac.x = -1.5f;
			else
				pravac.x = 1.5f;
		}
		}
		
		// From here pravac holds a per-frame step; in arrow mode this scaled value is what the
		// next frame grows or halves.
		pravac = pravac * Time.deltaTime;
		
		// A zero step, or a step toward an edge that korpa has passed, skips all movement and
		// clamping for this frame.
		if(pravac.x > 0f && dozvoljenodesno || pravac.x < 0f && dozvoljenolevo)
		{
			
			// Very small positive steps are raised to 0.00035, so slight tilt or a short tap still
			// moves the basket visibly. In arrow mode with no touch, the glide is allowed to
			// shrink by 0.00001 per frame, and it stops once it falls below 0.0002.
			if(pravac.x < 0.00035f && pravac.x > 0f)
			{
				if(naStrelice)
				{if(Input.touchCount == 0 && telefon){
				
					if(pravac.x < 0.0002f){
					pravac.x = 0f;}
					else{
					pravac.x-= 0.00001f;
					}
					
				}
				else{
					// While a finger is down the small step is raised to the fixed minimum; with
					// no arrow mode this branch always applies.
					pravac.x = 0.00035f;}}
				else{
					pravac.x = 0.00035f;}
			}
			else if(pravac.x > -0.00035f && pravac.x < 0f)
			{
				if(naStrelice)
				{if(Input.touchCount == 0 && telefon){
				
					if(pravac.x > -0.0002f){
					pravac.x = 0f;}
					else{
					pravac.x+= 0.00001f;
					}
					
				}
				else
				{
					pravac.x = -0.00035f;
				}}
				else{
				pravac.x = -0.00035f;}
			}
			
			
			// Dead or paused korpa stays put even though the step was computed.
			if(booleanZivIliMrtav && nijepauza)
			{
				if(naStrelice){
				if(telefon){
					// In arrow mode on the phone path brzina is 600, so the clamped 0.00035 step
					// becomes 0.21 units per frame.
					brzina=600.0f;
				}
				else{
					brzina=50.0f;
				}
				korpa.transform.Translate(pravac*brzina);
				}
				else{
					brzina=50.0f;
					korpa.transform.Translate(pravac*brzina);
				}
			}
		}
		
		// Each catch or miss reparents the child out of this holder and shifts the indexes, so the
		// loop breaks after handling one item and the rest wait for the next frame.
		for(int ia=0; ia<HolderZaAktivneSlatkise.childCount; ia++)
		{
			// proveravanje hvatanja slatkisa dole/gore
			if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.y <  granicaZaHvatanjeGornja)
			{
				if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.y > granicaZaHvatanjeDonja)
				{
					// The outer near-miss box contains the inner catch box, so only the inner ±2.7
					// test decides a catch.
					if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.x < korpa.transform.position.x + granicaZaHvatanjeDesnoNMiss)
					{
						if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.x > korpa.transform.position.x - granicaZaHvatanjeLevoNMiss)
						{
							if(booleanUIgriJe)
							{
								if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.y <  granicaZaHvatanjeGornja)
								{
									if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.y > granicaZaHvatanjeDonja)
									{
										if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.x < korpa.transform.position.x + granicaZaHvatanjeDesno)
										{
											if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.x > korpa.transform.position.x - granicaZaHvatanjeLevo)
											{
												if(booleanUIgriJe)
												{
													UhvacenSlatkis(ia);
													// Break is needed because the handled child has just
													// left HolderZaAktivneSlatkise.
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// SLATKIS JE PAO ISPOD KORPE
			if(HolderZaAktivneSlatkise.GetChild(ia).transform.GetChild(0).transform.position.y < granicaZaHvatanjeDonja)
			{
				// Also reached for items that crossed the band while booleanUIgriJe was false,
				// since uncaught items simply fall below -9.
				PropustenSlatkis(ia);
				break;
			}
		}
		
		
		for(int ip=0; ip<HolderZaAktivnaStvorenja.childCount; ip++)
		{
			// proveravanje hvatanja stvorenja dole/gore
			if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.y < granicaZaHvatanjeGornja)
			{
				if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.y > granicaZaHvatanjeDonja)
				{
					// A stvorenja item inside the catch box during the band is caught; being
					// caught is what costs lives.
					if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.x < korpa.transform.position.x + granicaZaHvatanjeDesno)
					{
						if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.x > korpa.transform.position.x - granicaZaHvatanjeLevo)
						{
							if(booleanUIgriJe)
							{
								UhvacenoStvorenje(ip);
								break;
							}
						}
					}
				}
			}
			// STVORENJE JE PALO ISPOD KORPE, PROVERA ZA NEAR MISS
			if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.y < granicaZaHvatanjeDonja)
			{
				// The near-miss box includes the area right under korpa, so a stvorenja item that
				// drops below -9 there without having been caught also counts as a near miss.
				if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.x < korpa.transform.position.x + granicaZaHvatanjeDesnoNMiss)
					{
						if(HolderZaAktivnaStvorenja.GetChild(ip).transform.GetChild(0).transform.position.x > korpa.transform.position.x - granicaZaHvatanjeLevoNMiss)
						{
							if(booleanUIgriJe)
							{
								PropustenoStvorenje(ip,true);
								break;
							}
						}
					}
				// Plain miss, reached when the item is outside the near-miss box or catching is
				// switched off.
				PropustenoStvorenje(ip, false);
				break;
			}
		}
			
		for(int ir=0; ir<HolderZaAktivneSpecijalke.childCount; ir++)
		{
			// Same band and box as for slatkisi; specijalke have no near-miss test.
			if(HolderZaAktivneSpecijalke.GetChild(ir).transform.GetChild(0).transform.position.y < granicaZaHvatanjeGornja)
			{
				if(HolderZaAktivneSpecijalke.GetChild(ir).transform.GetChild(0).transform.position.y > granicaZaHvatanjeDonja)
				{
					if(HolderZaAktivneSpecijalke.GetChild(ir).transform.GetChild(0).transform.position.x < korpa.transform.position.x + granicaZaHvatanjeDesno)
					{
						if(HolderZaAktivneSpecijalke.GetChild(ir).transform.GetChild(0).transform.position.x > korpa.transform.position.x - granicaZaHvatanjeLevo)
						{
							if(booleanUIgriJe)
							{
								UhvacenaSpecijalka(ir);
								break;
							}
						}	
					}				
				}	
			}
			// SPECIJALKA JE PALA ISPOD KORPE
			if(HolderZaAktivneSpecijalke.GetChild(ir).transform.GetChild(0).transform.position.y < granicaZaHvatanjeDonja)
			{
				PropustenaSpecijalka(ir);
				break;
			}
		}
	}
	
	/// NEAR MISS - STVORENJE JE PROSLO TIK PORED KORPE
	private void NearMiss(int indeks_holdera)
	{
		// Bonus by stvorenja kind: 50, 400, 200 and 100 for indexes 0 to 3; any other index adds
		// nothing but the existing chain total is still paid again.
		if(indeks_holdera == 0)
		{
			brnmTemp += 50;
		}
		else if(indeks_holdera == 1)
		{
			brnmTemp += 400;
		}
		else if(indeks_holdera == 2)
		{
			brnmTemp += 200;
		}
		else if(indeks_holdera == 3)
		{
			brnmTemp += 100;
		}
		// Chain example: first near miss of kind 0 adds 50, a second adds 100, a third 150, until
		// Umro resets brnmTemp.
		pozitivniPoeni = pozitivniPoeni + brnmTemp;
		brojPoenaNearMiss.text = "+"+brnmTemp.ToString();

		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		
		HolderNearMiss.SetActive(true);
		
		// Raising the clip speed to 3 makes the near-miss animation play three times faster than
		// authored.
		HolderNearMiss.transform.GetChild(0).transform.GetComponent<Animation>()["nearmiss"].speed = 3f;
		HolderNearMiss.transform.GetChild(0).transform.GetComponent<Animation>().Play("nearmiss");
		brojacNearMiss = brojacNearMiss + 1;
		
		// Each near miss starts its own two-second timer and none is cancelled, so with
		// overlapping near misses the holder hides two seconds after the first one.
		StartCoroutine(CekajSekundeZaNearMiss());
	}
	IEnumerator CekajSekundeZaNearMiss()
	{
		yield return new WaitForSeconds(2f);
		HolderNearMiss.SetActive(false);
	}

	// SLATKIS KOJI KORPA NIJE UHVATILA VRACA SE U SVOJ HOLDER
	private void PropustenSlatkis (int rbDetetaUHolderu)
	{
		// The kind is taken from the pooled clone's name; an unknown name leaves the index at 0,
		// so that item goes back to the first pool.
		if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "01ZvakaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 0;
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "02BombonaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 1;
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "03LizalicaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 2;
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "04SladoledPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 3;
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "05CokoladaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 4;
		}
		
		// Stopping the clip before parking the item keeps "Pada" from moving it again while it
		// waits in the pool.
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		// Reparenting removes it from HolderZaAktivneSlatkise, which is why the Update loop breaks
		// after this call.
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaSlatkise[indeksOdgovarajucegHoldera].transform;
		
		// RESET INDEKSA HOLDERA
		indeksOdgovarajucegHoldera = 0;
	}
	
	// FUNKCIJA KOJA SE AKTIVIRA KAD KORPA UHVATI SLATKIS - DODAJE POENE, KOMBO I ANIMIRA TEKST NAD KORPOM
	private void UhvacenSlatkis (int rbDetetaUHolderu)
	{
		booleandaljedobar = true;
		// Points and combo mark per kind: 100 with mark 2, 300 with 3, 500 with 5, 800 with 7 and
		// 1500 with 11. An unknown name keeps the previous brojpoena and adds no combo mark.
		if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "01ZvakaPref(Clone)")
		{
			brojpoena = 100;
			indeksOdgovarajucegHoldera = 0;
			KomboSistem(2);
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "02BombonaPref(Clone)")
		{
			brojpoena = 300;
			indeksOdgovarajucegHoldera = 1;
			KomboSistem(3);
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "03LizalicaPref(Clone)")
		{
			brojpoena = 500;
			indeksOdgovarajucegHoldera = 2;
			KomboSistem(5);
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "04SladoledPref(Clone)")
		{
			brojpoena = 800;
			indeksOdgovarajucegHoldera = 3;
			KomboSistem(7);
		}
		else if(HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).gameObject.name == "05CokoladaPref(Clone)")
		{
			brojpoena = 1500;
			indeksOdgovarajucegHoldera = 4;
			KomboSistem(11);
		}
		
		HolderZaZvuke.SendMessage("PustiEfekatCatching");
		
		// The score grows now, but the label is refreshed only when a popup coroutine ends a
		// second later, so the displayed total lags.
		pozitivniPoeni = pozitivniPoeni + brojpoena;
		
		// Same return-to-pool steps as PropustenSlatkis.
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		HolderZaAktivneSlatkise.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaSlatkise[indeksOdgovarajucegHoldera].transform;
		
		// RESET INDEKSA HOLDERA
		indeksOdgovarajucegHoldera = 0;
		
		// PRVI SLOBODAN HOLDER ZA TEKST SA POENIMA
		if(!pustenaAnimZaPoencice1)
		{
			// Slot 1 is preferred and later slots are used only while earlier ones are still
			// animating; with all five busy no popup plays and the label waits for the next
			// refresh.
			StartCoroutine(CekajSekundu1(brojpoena));
		}
		else if(!pustenaAnimZaPoencice2)
		{
			StartCoroutine(CekajSekundu2(brojpoena));
		}
		else if(!pustenaAnimZaPoencice3)
		{
			StartCoroutine(CekajSekundu3(brojpoena));
		}
		else if(!pustenaAnimZaPoencice4)
		{
			StartCoroutine(CekajSekundu4(brojpoena));
		}
		else if(!pustenaAnimZaPoencice5)
		{
			StartCoroutine(CekajSekundu5(brojpoena));
		}
	}
	
	// 5 funkcija, po jedna za svaki od 5 tekstova
	IEnumerator CekajSekundu1(int brojpoena)
	{
		// The colour of brpoena2Text1 is saved so it can be copied back onto brpoenaText1 after
		// the blacked-out popup.
		if(booleankojijezasvecu){
			bojateksta = brpoena2Text1.color;
			brpoenaText1.color = new Color(0, 0, 0);
		}
		brpoenaText1.text = "+"+brojpoena.ToString();
		brpoena2Text1.text = "+"+brojpoena.ToString();
		pustenaAnimZaPoencice1 = true;
		// The popup appears where korpa is at the moment of the catch and does not follow it
		// during the second it plays.
		Pojencici1.transform.position = korpa.transform.position;
		Pojencici1.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		Pojencici1.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		// The slot stays marked busy for this one second, which caps popups at five per second.
		yield return new WaitForSeconds(1f);
		Pojencici1.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		Pojencici1.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		Pojencici1.transform.position = vektor200;
		// Refreshing here shows the total as it stands at the end of the popup, including any
		// points added during that second.
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		pustenaAnimZaPoencice1 = false;
		if(booleankojijezasvecu) brpoenaText1.color = bojateksta;
	}
	/// <summary>
	/// Same steps as CekajSekundu1 on slot 2; the saved colour is still read from brpoena2Text1.
	/// </summary>
	IEnumerator CekajSekundu2(int brojpoena)
	{
		if(booleankojijezasvecu){
			bojateksta = brpoena2Text1.color;
			brpoenaText2.color = new Color(0, 0, 0);
		}
		brpoenaText2.text = "+"+brojpoena.ToString();
		brpoena2Text2.text = "+"+brojpoena.ToString();
		pustenaAnimZaPoencice2 = true;
		Pojencici2.transform.position = korpa.transform.position;
		Pojencici2.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		Pojencici2.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		Pojencici2.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		Pojencici2.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		Pojencici2.transform.position = vektor200;
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		pustenaAnimZaPoencice2 = false;
		if(booleankojijezasvecu) brpoenaText2.color = bojateksta;
	}
	IEnumerator CekajSekundu3(int brojpoena)
	{
		if(booleankojijezasvecu){
			bojateksta = brpoena2Text1.color;
			brpoenaText3.color = new Color(0, 0, 0);
		}
		brpoenaText3.text = "+"+brojpoena.ToString();
		brpoena2Text3.text = "+"+brojpoena.ToString();
		pustenaAnimZaPoencice3 = true;
		Pojencici3.transform.position = korpa.transform.position;
		Pojencici3.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		Pojencici3.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		Pojencici3.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		Pojencici3.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		Pojencici3.transform.position = vektor200;
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		pustenaAnimZaPoencice3 = false;
		if(booleankojijezasvecu) brpoenaText3.color = bojateksta;
	}
	IEnumerator CekajSekundu4(int brojpoena)
	{
		if(booleankojijezasvecu){
			bojateksta = brpoena2Text1.color;
			brpoenaText4.color = new Color(0, 0, 0);
		}
		brpoenaText4.text = "+"+brojpoena.ToString();
		brpoena2Text4.text = "+"+brojpoena.ToString();
		pustenaAnimZaPoencice4 = true;
		Pojencici4.transform.position = korpa.transform.position;
		Pojencici4.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		Pojencici4.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		Pojencici4.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		Pojencici4.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		Pojencici4.transform.position = vektor200;
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		pustenaAnimZaPoencice4 = false;
		if(booleankojijezasvecu) brpoenaText4.color = bojateksta;
	}
	IEnumerator CekajSekundu5(int brojpoena)
	{
		if(booleankojijezasvecu){
			bojateksta = brpoena2Text1.color;
			brpoenaText5.color = new Color(0, 0, 0);
		}
		brpoenaText5.text = "+"+brojpoena.ToString();
		brpoena2Text5.text = "+"+brojpoena.ToString();
		pustenaAnimZaPoencice5 = true;
		Pojencici5.transform.position = korpa.transform.position;
		Pojencici5.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		Pojencici5.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		Pojencici5.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		Pojencici5.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		Pojencici5.transform.position = vektor200;
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		pustenaAnimZaPoencice5 = false;
		if(booleankojijezasvecu) brpoenaText5.color = bojateksta;
	}
	
	#region Ispravke 04.09.13
	// EFEKAT NAD KORPOM KAD KORPA ULOVI DUHA - KONTROLE SU OBRNUTE 5 SEKUNDI
	IEnumerator UhvatioDjavola(){
		Efekat_duh.SetActive(true);
		HolderZaZvuke.SendMessage("PustiEfekatDuh");
		
		// reverse is read by every input path in Update, so arrows, tilt and keys all act mirrored
		// for five seconds.
		reverse = true;
		yield return new WaitForSeconds(5);

		Efekat_duh.SetActive(false);
		reverse = false;
	}
	IEnumerator Uspori(){
		// Lowers brzina for five seconds and then sets it to 50.
		brzina = 10.0f;
		yield return new WaitForSeconds(5);

		brzina = 50.0f;
	}
	#endregion
	/// KORPA JE UHVATILA STVORENJE
	private void UhvacenoStvorenje(int rbDetetaUHolderu){
	    // Kinds 0 to 2 cost a life through Umro unless booleankojijezasvecu is set, in which case
	    // they show 100, 800 or 300 in a popup instead.
	    if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "01DjavoPref(Clone)")
		{
			if(booleankojijezasvecu){
				if(!pustenaAnimZaPoencice1)
				{
					StartCoroutine(CekajSekundu1(100));
				}
				else if(!pustenaAnimZaPoencice2)
				{
					StartCoroutine(CekajSekundu2(100));
				}
				else if(!pustenaAnimZaPoencice3)
				{
					StartCoroutine(CekajSekundu3(100));
				}
				else if(!pustenaAnimZaPoencice4)
				{
					StartCoroutine(CekajSekundu4(100));
				}
				else if(!pustenaAnimZaPoencice5)
				{
					StartCoroutine(CekajSekundu5(100));
				}
			}
			else{
				// Umro may end the game; the item is still returned to its pool below in either
				// case.
				Umro();
			}
			indeksOdgovarajucegHoldera = 0;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "02VesticaPref(Clone)")
		{
			if(booleankojijezasvecu){
				if(!pustenaAnimZaPoencice1)
				{
					StartCoroutine(CekajSekundu1(800));
				}
				else if(!pustenaAnimZaPoencice2)
				{
					StartCoroutine(CekajSekundu2(800));
				}
				else if(!pustenaAnimZaPoencice3)
				{
					StartCoroutine(CekajSekundu3(800));
				}
				else if(!pustenaAnimZaPoencice4)
				{
					StartCoroutine(CekajSekundu4(800));
				}
				else if(!pustenaAnimZaPoencice5)
				{
					StartCoroutine(CekajSekundu5(800));
				}
			}
			else{
				Umro();
			}
			indeksOdgovarajucegHoldera = 1;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "03FrenkiPref(Clone)")
		{
			if(booleankojijezasvecu){
				if(!pustenaAnimZaPoencice1)
				{
					StartCoroutine(CekajSekundu1(300));
				}
				else if(!pustenaAnimZaPoencice2)
				{
					StartCoroutine(CekajSekundu2(300));
				}
				else if(!pustenaAnimZaPoencice3)
				{
					StartCoroutine(CekajSekundu3(300));
				}
				else if(!pustenaAnimZaPoencice4)
				{
					StartCoroutine(CekajSekundu4(300));
				}
				else if(!pustenaAnimZaPoencice5)
				{
					StartCoroutine(CekajSekundu5(300));
				}
			}
			else{
				Umro();
			}
			indeksOdgovarajucegHoldera = 2;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "04DuhPref(Clone)")
		{
			if(booleankojijezasvecu){
				if(!pustenaAnimZaPoencice1)
				{
					StartCoroutine(CekajSekundu1(500));
				}
				else if(!pustenaAnimZaPoencice2)
				{
					StartCoroutine(CekajSekundu2(500));
				}
				else if(!pustenaAnimZaPoencice3)
				{
					StartCoroutine(CekajSekundu3(500));
				}
				else if(!pustenaAnimZaPoencice4)
				{
					StartCoroutine(CekajSekundu4(500));
				}
				else if(!pustenaAnimZaPoencice5)
				{
					StartCoroutine(CekajSekundu5(500));
				}
			}
			else{
				// ako je efekat duha vec aktivan, pocinje ispocetka
				if(reverse)
				{
					// If the reverse effect is already running it is stopped and restarted, so a
					// second catch gives a full five seconds again rather than stacking.
					StopCoroutine("UhvatioDjavola");
				}
				// Started by name because StopCoroutine with a string only stops coroutines
				// started with the same string, as here and in Umro.
				StartCoroutine("UhvatioDjavola");
				indeksOdgovarajucegHoldera = 3;
			}
		}
		
		
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		// Kind 1 receives "Pocni" when it spawns and "Prekini" before going back to the pool, so
		// the two messages always come in pairs.
		if(indeksOdgovarajucegHoldera == 1)
		{
			HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.SendMessage("Prekini");
		}
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaStvorenja[indeksOdgovarajucegHoldera].transform;
	}
	
	private void Umro()
	{
		// Cleared on every life lost and set again only if this call ends the game with a new high
		// score.
		ostvarenhighscore = false;
		brojzivota = brojzivota -1;
		brojzivotatext.text = brojzivota.ToString();
		
		// Losing a life restarts the near-miss chain from zero.
		brnmTemp = 0;
		
		/// GAME OVER
		if(brojzivota <=0)
		{
			HolderZaZvuke.SendMessage("prekiniGlavnuTemuKorutina");
			HolderZaZvuke.SendMessage("PustiEfekatDeath");
			PozoviFunkcijuZaPauzu = false;
			
			string[] argumenti = new string[2];
			
			// The high-score key is "highscore" plus the stored mode; the first finished game in a
			// mode always counts as a new high score.
			if(!PlayerPrefs.HasKey("highscore"+PlayerPrefs.GetInt("mode").ToString()))
			{
				ostvarenhighscore= true;
				PlayerPrefs.SetInt("highscore"+PlayerPrefs.GetInt("mode").ToString(),pozitivniPoeni);
				argumenti[0] = PlayerPrefs.GetInt("mode").ToString();
				argumenti[1] = pozitivniPoeni.ToString();
				Debug.Log("---------------------> Upisuje sledece u highscore"+PlayerPrefs.GetInt("mode").ToString()+" "+pozitivniPoeni);
					
			}
			else if(PlayerPrefs.GetInt("highscore"+PlayerPrefs.GetInt("mode").ToString()) < pozitivniPoeni)
			{
				ostvarenhighscore = true;
				PlayerPrefs.SetInt("highscore"+PlayerPrefs.GetInt("mode").ToString(),pozitivniPoeni);
				argumenti[0] = PlayerPrefs.GetInt("mode").ToString();
				argumenti[1] = pozitivniPoeni.ToString();
				Debug.Log("---------------------> Upisuje sledece u highscore"+PlayerPrefs.GetInt("mode").ToString()+" "+pozitivniPoeni);
			}
			else
			{
				ostvarenhighscore = false;
			}
			
			// The final score is always stored, high score or not.
			PlayerPrefs.SetInt("trenutniskor", pozitivniPoeni);
			korpa.SetActive(false);
			HolderZaKraj.SetActive(true);
			// From here korpa no longer moves and no catches are tested, while spawning goes on
			// for three more seconds.
			booleanZivIliMrtav = false;
			booleanUIgriJe = false;
			TextScoreZaTablu.text = pozitivnipoenitext.text;
			
			 // Only sets zaustavigameplay; items already falling finish their animations and are
			 // missed.
			 StartCoroutine(SacekajISkloniElemente());
			// The game-over sound plays only when no new high score was reached.
			if(!ostvarenhighscore)
			{
				HolderZaZvuke.SendMessage("PustiEfekatGameOver");
			}
		}
		else
		{
			// A lost life cancels the reverse effect at once, so the respawned korpa always starts
			// with normal controls.
			Efekat_duh.SetActive(false);
			StopCoroutine("UhvatioDjavola");
				reverse = false;
			
			HolderZaZvuke.SendMessage("PustiEfekatDeath");

			StartCoroutine(GubiZivot());
		}
	}
	
	// posle 3 sekunde zaustavlja pustanje novih elemenata
	IEnumerator SacekajISkloniElemente()
	{
		yield return new WaitForSeconds(3f);
		zaustavigameplay = true;
	}
	
	// GUBLJENJE ZIVOTA - KORPA TREPCE I NE MOZE DA HVATA 3 SEKUNDE
	private IEnumerator GubiZivot()
	{
		
		// Catching is off for the whole blink, about 3.1 seconds, so items passing korpa then are
		// counted as misses without near-miss bonus.
		booleanUIgriJe = false;
		
		// BROJAC NEAR MISS RESET
		ResetujKombo();
		// Losing a life also drops the combo in progress and hides the near-miss popup.
		brojacNearMiss = 1;
		HolderNearMiss.SetActive(false);
		
		yield return new WaitForSeconds(0.1f);
		// The particle object is created and not destroyed here.
		Instantiate(partiklici, korpa.transform.position, Quaternion.Euler(-44.23672f, 179.26f, 20.89441f));
		korpa.GetComponent<Animation>().Stop();
		// Stop first so "Trepkanje" always starts from its beginning even if the clip was already
		// playing.
		korpa.GetComponent<Animation>().Play("Trepkanje");
		yield return new WaitForSeconds(3f);
		korpa.GetComponent<Animation>().Stop();
		
		// Catching resumes only after the blink; Umro does not restart this coroutine at game
		// over, so there booleanUIgriJe stays false.
		booleanUIgriJe = true;
	}
	
	// PROPUSTENO STVORENJE, UZ NEAR MISS AKO JE PROSLO TIK PORED KORPE
	private void PropustenoStvorenje(int rbDetetaUHolderu, bool bool_nearmiss)
	{
		// The kind index chooses both the near-miss bonus and the return pool, so it must be set
		// before NearMiss is called.
		if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "01DjavoPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 0;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "02VesticaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 1;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "03FrenkiPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 2;
		}
		else if(HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.name == "04DuhPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 3;
		}
		
		// NearMiss runs before the item is parked, while the chain bonus is still based on this
		// item's kind.
		if(bool_nearmiss){
			NearMiss(indeksOdgovarajucegHoldera);
		}
		
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		if(indeksOdgovarajucegHoldera == 1)
		{
			HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).gameObject.SendMessage("Prekini");
		}
		
		HolderZaAktivnaStvorenja.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaStvorenja[indeksOdgovarajucegHoldera].transform;
	}
	
	IEnumerator ReverseControl(){
		// Shares reverse with UhvatioDjavola, so whichever ends first turns the reversal off for
		// both.
		reverse = true;
		yield return new WaitForSeconds(7);
		reverse = false;
	}
	
	// UNISTAVA SVE AKTIVNE SLATKISE (SPECIJALKA SVECA)
	void UnistiDobre()
	{
		// Clears every falling slatkisi item at once, turning each into a hit image, a points text
		// and score.
		tempbrslatkisi = HolderZaAktivneSlatkise.transform.childCount;
		
		for(int k=0; k< tempbrslatkisi;k++)
		{
		// All "Pada" clips are frozen first so no item moves while the rest are processed.
		HolderZaAktivneSlatkise.transform.GetChild(k).transform.GetComponent<Animation>()["Pada"].speed = 0f;
		}
		
		for(int k=0; k< tempbrslatkisi;k++)
		{
			// Child 0 is always used because each pass reparents the current first child away, so
			// after tempbrslatkisi passes the holder is empty.
			HolderZaAktivneSlatkise.GetChild(0).GetChild(0).GetChild(0).gameObject.SendMessage("Prekini", SendMessageOptions.DontRequireReceiver);
			HolderZaAktivneSlatkise.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		
			if(HolderZaAktivneSlatkise.GetChild(0).gameObject.name == "01ZvakaPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 0;
			}
			else if(HolderZaAktivneSlatkise.GetChild(0).gameObject.name == "02BombonaPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 1;
			}
			else if(HolderZaAktivneSlatkise.GetChild(0).gameObject.name == "03LizalicaPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 2;
			}
			else if(HolderZaAktivneSlatkise.GetChild(0).gameObject.name == "04SladoledPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 3;
			}
			else if(HolderZaAktivneSlatkise.GetChild(0).gameObject.name == "05CokoladaPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 4;
			}
			
			// The popup position is the grandchild's, the visible part, and the loop counter k
			// becomes the array slot.
			InstancirajPartiklNaToMesto(HolderZaAktivneSlatkise.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.position,k,indeksOdgovarajucegHoldera, false);
			
			HolderZaAktivneSlatkise.GetChild(0).transform.GetComponent<Animation>().Stop();
			HolderZaAktivneSlatkise.GetChild(0).transform.position = vektor200;
			// The item goes back with its "Pada" speed at 0; NamestiElement sets the speed again
			// before the next play, so the pool needs no reset.
			HolderZaAktivneSlatkise.GetChild(0).transform.parent = HolderiZaSlatkise[indeksOdgovarajucegHoldera].transform;
			
			// RESET INDEKSA HOLDERA
			indeksOdgovarajucegHoldera = 0;
		}
	}
	// UNISTAVA SVA AKTIVNA STVORENJA (SPECIJALKA BOMBA)
	void UnistiLose()
	{
		// Same freeze-then-drain pattern as UnistiDobre, for stvorenja items.
		tempbrstvorenja = HolderZaAktivnaStvorenja.transform.childCount;
		for(int k=0; k< tempbrstvorenja;k++)
		{
		HolderZaAktivnaStvorenja.transform.GetChild(k).transform.GetComponent<Animation>()["Pada"].speed = 0f;
		}
		for(int k=0; k< tempbrstvorenja;k++)
		{
			HolderZaAktivnaStvorenja.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);

			if(HolderZaAktivnaStvorenja.GetChild(0).gameObject.name == "01DjavoPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 0;
			}
			else if(HolderZaAktivnaStvorenja.GetChild(0).gameObject.name == "02VesticaPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 1;
			}
			else if(HolderZaAktivnaStvorenja.GetChild(0).gameObject.name == "03FrenkiPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 2;
			}
			else if(HolderZaAktivnaStvorenja.GetChild(0).gameObject.name == "04DuhPref(Clone)")
			{
				indeksOdgovarajucegHoldera = 3;
			}
	
			InstancirajPartiklNaToMesto(HolderZaAktivnaStvorenja.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.position,k,indeksOdgovarajucegHoldera, true);
			HolderZaAktivnaStvorenja.GetChild(0).transform.GetComponent<Animation>().Stop();
			
			HolderZaAktivnaStvorenja.GetChild(0).transform.position = vektor200;
			
			if(indeksOdgovarajucegHoldera == 1)
			{
				// Kind 1 gets its "Prekini" message here as well, keeping the pairing with
				// "Pocni".
				HolderZaAktivnaStvorenja.GetChild(0).gameObject.SendMessage("Prekini");
			}
			
			HolderZaAktivnaStvorenja.GetChild(0).transform.parent = HolderiZaStvorenja[indeksOdgovarajucegHoldera].transform;

		}
		
		// The sound holder is reset after every bomb clearing.
		HolderZaZvuke.SendMessage("SetujStartnoStanje");
		
	}
	
	void InstancirajPartiklNaToMesto(Vector3 pozicijagde,int iiindex,int rbholdera, bool stvorenje)
	{
		// The text goes 3 units above the hit point and 2 units lower in z than the image.
		pozicijagde1 = new Vector3(pozicijagde.x,pozicijagde.y+3f,pozicijagde.z-2);
		
		// The array slot receives the previous call's image, so slot k holds the object made for
		// item k - 1 and slot 0 the last one from an earlier clearing, or null.
		nastaseinstancira[iiindex] = sta;
		
		if(stvorenje)
		{
			sta = Instantiate(slicicabum1, pozicijagde, Quaternion.Euler(new Vector3(0,0,0))) as GameObject;
			HolderZaZvuke.SendMessage("PustiEfekatHit");
		}
		else
		{
			sta = Instantiate(slicicazap2, pozicijagde, Quaternion.Euler(new Vector3(0,0,0))) as GameObject;
			HolderZaZvuke.SendMessage("PustiEfekatZap");
		}
		
		
		tekstovinastaseinstancira[iiindex] = sta1;
			
		if(stvorenje)
		{
			sta1 = Instantiate(TriDTextZzzzz, pozicijagde1, Quaternion.Euler(new Vector3(0,0,0))) as GameObject;
		}
		else
		{
			sta1 = Instantiate(TriDTextZzzzz2, pozicijagde1, Quaternion.Euler(new Vector3(0,0,0))) as GameObject;
		}

		// Points by stvorenja kind are 100, 800, 300 and 500, the same values their popups show
		// when booleankojijezasvecu is set.
		if(stvorenje)
		{
			if(rbholdera == 0)
			{
				poenispecijal = 100;
				sta1.GetComponent<TextMesh>().text  = "100";
			} 
			else if(rbholdera == 1)
			{
				poenispecijal = 800;
				sta1.GetComponent<TextMesh>().text  = "800";
			}
			else if(rbholdera == 2)
			{
				poenispecijal = 300;
				sta1.GetComponent<TextMesh>().text  = "300";
			}
			else if(rbholdera == 3)
			{
				poenispecijal = 500;
				sta1.GetComponent<TextMesh>().text  = "500";
			}
		}
		else
		{
			// slatkisi cleared this way pay 100, 800, 300, 500 and 1000, which differ from the
			// catch values in UhvacenSlatkis.
			if(rbholdera == 0)
			{
				poenispecijal = 100;
				sta1.GetComponent<TextMesh>().text  = "100";
			}
			else if(rbholdera == 1)
			{
				poenispecijal = 800;
				sta1.GetComponent<TextMesh>().text  = "800";
			}
			else if(rbholdera == 2)
			{
				poenispecijal = 300;
				sta1.GetComponent<TextMesh>().text  = "300";
			}
			else if(rbholdera == 3)
			{
				poenispecijal = 500;
				sta1.GetComponent<TextMesh>().text  = "500";
			}
			else if(rbholdera == 4)
			{
				poenispecijal = 1000;
				sta1.GetComponent<TextMesh>().text  = "1000";
			}
		
		}
		
		// poeni se dodaju samo za elemente koji su na ekranu
		if(pozicijagde.y < 10f && pozicijagde.y > -13f)
		{
			// Only items whose hit point lies strictly between y -13 and 10 add points; the text
			// and image appear either way.
			pozitivniPoeni = pozitivniPoeni + poenispecijal;
			pozitivnipoenitext.text = pozitivniPoeni.ToString();
		}
	}
	
	#region _ZIVOTSVECA
	IEnumerator NoviZivot()
	{
		// Lives have no upper limit; each pie caught adds one.
		HolderZaZvuke.SendMessage("PustiEfekatZivot");
		
		// NOVI ZIVOT
		brojzivota = brojzivota + 1;
		// The label is updated at once, unlike the score label, which waits for a popup.
		brojzivotatext.text = brojzivota.ToString();
		
		// The heart shows for 1.5 seconds at korpa's position and is then parked at vektor200.
		zSrce.transform.position = korpa.transform.position;
		zSrce.transform.GetChild(0).transform.GetComponent<Animation>().Play();
		zSrce.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(1.5f);
		zSrce.transform.GetChild(0).transform.GetComponent<Animation>().Stop();
		zSrce.transform.GetChild(0).transform.GetChild(0).transform.gameObject.SetActive(false);
		zSrce.transform.position = vektor200;
	}
	#endregion
	
	private void UhvacenaSpecijalka(int rbDetetaUHolderu){
		// A bomb only shows the tap icon; the clearing happens later in AktivirajBombu when the
		// icon is tapped.
		if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "01BombaPref(Clone)")
		{
			// While the icon is already showing, catching another bomb changes nothing, so bombs
			// do not stack.
			UhvacenaBombaAktivirajSlicicu();
			indeksOdgovarajucegHoldera = 0;
		}
		else if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "02SvecaPref(Clone)")
		{
			HolderZaZvuke.SendMessage("PustiEfekatLampa");
			
			// This clears the slatkisi holder, not the specijalke holder the Update loop is
			// walking, and that loop breaks right after this call.
			UnistiDobre();
			indeksOdgovarajucegHoldera = 1;
		}
		else if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "03PitaPref(Clone)")
		{
			// Runs as a coroutine so the heart popup can hide itself later.
			StartCoroutine (NoviZivot());
			indeksOdgovarajucegHoldera = 2;
		}
		
		// Same return-to-pool steps as for the other kinds, into the pool picked above.
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaSpecijalke[indeksOdgovarajucegHoldera].transform;
	}
	
	private void PropustenaSpecijalka(int rbDetetaUHolderu){
		// Same return-to-pool steps as the catch path without any effect.
		if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "01BombaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 0;
		}
		else if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "02SvecaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 1;
		}
		else if(HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).gameObject.name == "03PitaPref(Clone)")
		{
			indeksOdgovarajucegHoldera = 2;
		}
		
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.GetComponent<Animation>().Stop();
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.position = vektor200;
		HolderZaAktivneSpecijalke.GetChild(rbDetetaUHolderu).transform.parent = HolderiZaSpecijalke[indeksOdgovarajucegHoldera].transform;
	}
	
	// POZIVA SE PREKO SEND MESSAGE KAD SE ZAVRSI INSTANCIRANJE
	private void ZavrsioInst()
	{
		// ZAPOCNI GAMEPLAY
		StartCoroutine(PustiGameplay());
	}
	
	IEnumerator PustiGameplay()
	{
		// zaustavigameplay is checked once per wave here and again for each spawn in PustiElement,
		// so after game over the current wave runs on without spawning.
		if(!zaustavigameplay)
		{
			// Each step spawns one item normally, or two or three when a burst is due, then waits
			// vremeCekanjaNaSledeci.
			for(int i = 0; i< brojacPotrebnihDaSeUbrza; i++)
			{
				brojElementaZaPrviTalas++;
				brojElemenataUkupno++;
				brojElemenataZaSpecijal++;
				// The special counter also counts burst spawns, so a specijalka can come sooner
				// than the drawn number of steps.
				if(brojElemenataZaSpecijal >= potrebanBrojZaSpecijal)
				{
					brojElemenataZaSpecijal = 0;
					// Random.Range with int arguments excludes the maximum, so the next specijalka
					// comes after 10 to 19 counted spawns.
					potrebanBrojZaSpecijal = UnityEngine.Random.Range(10,20);
					indeksSledecegElementa = 2;
					PustiElement();
				}
				else
				{
					// Checked after this step's increments: when the total becomes 12, two extra
					// spawns 0.15 s apart come before the regular one, and when it becomes 5 or
					// 10, one extra spawn comes first.
					if(brojElemenataUkupno % 12 == 0)
					{
						brojElementaZaPrviTalas++;
						brojElemenataUkupno++;
						brojElemenataZaSpecijal++;
						PustiElement();
						
						yield return new WaitForSeconds(0.15f);
						
						brojElementaZaPrviTalas++;
						brojElemenataUkupno++;
						brojElemenataZaSpecijal++;
						PustiElement();
						
						yield return new WaitForSeconds(0.25f);
					}
					else if(brojElemenataUkupno % 5 == 0)
					{
						// Each extra spawn advances the counters, so the burst itself moves the
						// total past the next multiple check; for example 5 becomes 6 before the
						// regular spawn.
						brojElementaZaPrviTalas++;
						brojElemenataUkupno++;
						brojElemenataZaSpecijal++;
						PustiElement();
						
						yield return new WaitForSeconds(0.15f);
					}
					
					// This regular spawn is not counted, so the counters track loop steps plus
					// extra spawns only.
					PustiElement();
				}
				
				// With 10 steps at 1 s, the first wave lasts about 10 seconds plus any burst
				// delays.
				yield return new WaitForSeconds(vremeCekanjaNaSledeci);
			}
			// SLEDECI TALAS
			brojTalasa++;
			// The wave number is shown after the increment, so during the first wave the text is
			// refreshed by PustiElement with 0.
			BrojTalasaTekst.text = "Ukupno talasa : "+brojTalasa;
			// Pace is adjusted before the next wave's length is drawn and its coroutine starts.
			SmanjiVremeCekanjaNaSledeci();
			RandomizujBrojElemIPustiSledeciTalas();
		}
	}
	private void SmanjiVremeCekanjaNaSledeci()
	{
		// Only the wave numbers listed change the values; odd waves keep the previous ones.
		if(brojTalasa < 2)
		{
			vremeCekanjaNaSledeci = 1f;
			brzinaAnimacijeZaPadanje = 1.5f;
		}
		else if(brojTalasa == 2)
		{
			vremeCekanjaNaSledeci = 1f;
			brzinaAnimacijeZaPadanje = 1.5f;
		}
		else if(brojTalasa == 4)
		{
			// For example, entering wave 4 shortens the step delay to 0.9 s and raises the base
			// fall speed to 1.525.
			vremeCekanjaNaSledeci = 0.9f;
			brzinaAnimacijeZaPadanje = 1.525f;
		}
		else if(brojTalasa == 6)
		{
			vremeCekanjaNaSledeci = 0.85f;
			brzinaAnimacijeZaPadanje = 1.55f;
		}
		else if(brojTalasa == 8)
		{
			vremeCekanjaNaSledeci = 0.85f;
			brzinaAnimacijeZaPadanje = 1.575f;
		}
		else if(brojTalasa == 10)
		{
			vremeCekanjaNaSledeci = 0.80f;
			brzinaAnimacijeZaPadanje = 1.6f;
		}
		else if(brojTalasa == 12)
		{
			vremeCekanjaNaSledeci = 0.80f;
			brzinaAnimacijeZaPadanje = 1.625f;
		}
		else if(brojTalasa == 14)
		{
			vremeCekanjaNaSledeci = 0.75f;
			brzinaAnimacijeZaPadanje = 1.65f;
		}
		else if(brojTalasa == 16)
		{
			vremeCekanjaNaSledeci = 0.75f;
			brzinaAnimacijeZaPadanje = 1.675f;
		}
		else if(brojTalasa == 18)
		{
			vremeCekanjaNaSledeci = 0.70f;
			brzinaAnimacijeZaPadanje = 1.7f;
		}
		else if(brojTalasa == 20)
		{
			vremeCekanjaNaSledeci = 0.70f;
			brzinaAnimacijeZaPadanje = 1.725f;
		}
		else if(brojTalasa == 22)
		{
			vremeCekanjaNaSledeci = 0.65f;
			brzinaAnimacijeZaPadanje = 1.75f;
		}
		else if(brojTalasa == 24)
		{
			vremeCekanjaNaSledeci = 0.65f;
			brzinaAnimacijeZaPadanje = 1.775f;
		}
		else if(brojTalasa == 26)
		{
			vremeCekanjaNaSledeci = 0.6f;
			brzinaAnimacijeZaPadanje = 1.8f;
		}
		else if(brojTalasa == 28)
		{
			vremeCekanjaNaSledeci = 0.6f;
			brzinaAnimacijeZaPadanje = 1.825f;
		}
		else if(brojTalasa == 30)
		{
			vremeCekanjaNaSledeci = 0.55f;
			brzinaAnimacijeZaPadanje = 1.85f;
		}
		else if(brojTalasa == 32)
		{
			vremeCekanjaNaSledeci = 0.55f;
			brzinaAnimacijeZaPadanje = 1.875f;
		}
		else if(brojTalasa == 34)
		{
			vremeCekanjaNaSledeci = 0.50f;
			brzinaAnimacijeZaPadanje = 1.9f;
		}
		else if(brojTalasa == 36)
		{
			vremeCekanjaNaSledeci = 0.50f;
			brzinaAnimacijeZaPadanje = 1.925f;
		}
		else if(brojTalasa == 38)
		{
			vremeCekanjaNaSledeci = 0.45f;
			brzinaAnimacijeZaPadanje = 1.95f;
		}
		else if(brojTalasa == 40)
		{
			vremeCekanjaNaSledeci = 0.45f;
			brzinaAnimacijeZaPadanje = 1.975f;
		}
		else if(brojTalasa == 42)
		{
			vremeCekanjaNaSledeci = 0.40f;
			brzinaAnimacijeZaPadanje = 2.0f;
		}
		else if(brojTalasa == 44)
		{
			vremeCekanjaNaSledeci = 0.40f;
			brzinaAnimacijeZaPadanje = 2.05f;
		}
		else if(brojTalasa == 46)
		{
			vremeCekanjaNaSledeci = 0.375f;
			brzinaAnimacijeZaPadanje = 2.1f;
		}
		else if(brojTalasa == 48)
		{
			vremeCekanjaNaSledeci = 0.375f;
			brzinaAnimacijeZaPadanje = 2.15f;
		}
		else if(brojTalasa == 50)
		{
			vremeCekanjaNaSledeci = 0.35f;
			brzinaAnimacijeZaPadanje = 2.2f;
		}
		else if(brojTalasa == 52)
		{
			vremeCekanjaNaSledeci = 0.35f;
			brzinaAnimacijeZaPadanje = 2.25f;
		}
		else if(brojTalasa == 54)
		{
			vremeCekanjaNaSledeci = 0.30f;
			brzinaAnimacijeZaPadanje = 2.3f;
		}
		else if(brojTalasa == 56)
		{
			vremeCekanjaNaSledeci = 0.30f;
			brzinaAnimacijeZaPadanje = 2.35f;
		}
		else if(brojTalasa == 58)
		{
			vremeCekanjaNaSledeci = 0.275f;
			brzinaAnimacijeZaPadanje = 2.4f;
		}
		else if(brojTalasa == 60)
		{
			vremeCekanjaNaSledeci = 0.275f;
			brzinaAnimacijeZaPadanje = 2.45f;
		}
		else if(brojTalasa == 62)
		{
			// From wave 62 on, the delay stays 0.25 s and the base fall speed 2.5, since larger
			// numbers match no branch.
			vremeCekanjaNaSledeci = 0.25f;
			brzinaAnimacijeZaPadanje = 2.5f;
		}
	}
	private void RandomizujBrojElemIPustiSledeciTalas()
	{
		// Random.Range with int arguments gives 5 to 15 here.
		brojacPotrebnihDaSeUbrza = UnityEngine.Random.Range(5,16);
		// The current coroutine returns after this call, so only one wave loop runs at a time.
		StartCoroutine(PustiGameplay());
	}
	private void PustiElement()
	{
		if(!zaustavigameplay){
			BrojTalasaTekst.text = "Ukupno talasa : "+brojTalasa;
			// Wave 0 follows a fixed pattern and ignores indeksSledecegElementa, including the
			// forced specijalka value, so no specijalka spawns during it.
			if(brojTalasa == 0)
			{
				// Step values 1, 2, 4, 5, 6 and 9 spawn slatkisi and every other value spawns
				// stvorenja.
				switch(brojElementaZaPrviTalas)
				{
					case 1:
						PustiSlatkis();
						break;
					case 2:
						PustiSlatkis();
						break;
					case 4:
						PustiSlatkis();
						break;
					case 5:
						PustiSlatkis();
						break;
					case 6:
						PustiSlatkis();
						break;
					case 9:
						PustiSlatkis();
						break;
					default:
						PustiStvorenje();
						break;
				}
			}
			else
			{
				// After wave 0, the kind comes from the previous spawn's roll, or 2 when
				// PustiGameplay forced a specijalka.
				switch(indeksSledecegElementa)
				{
					case 0:
						PustiSlatkis();
						break;
					case 1:
						PustiStvorenje();
						break;
					case 2:
						PustiSpecijalku();
						break;
				}
			}
		}
	}
	private void PustiSlatkis()
	{
		NamestiElement(0);		
		SetujIndeksSledecegElementa();
	}
	private void PustiStvorenje()
	{
		NamestiElement(1);		
		SetujIndeksSledecegElementa();
	}
	private void PustiSpecijalku()
	{
		NamestiElement(2);		
		SetujIndeksSledecegElementa();
	}
	private void SetujIndeksSledecegElementa()
	{
		// Random.Range with int arguments gives 1 to 100, and a roll above the wave's limit makes
		// the next spawn stvorenja.
		randomZaIndeksSledecegElementa = UnityEngine.Random.Range(1,101);
		if(brojTalasa < 1)
		{
			granicaZaSetovanjeSledecegElementa = 50;
		}
		else if(brojTalasa < 2)
		{
			// The limit swings from wave to wave: 90 in wave 1 makes about 10 percent stvorenja,
			// while 10 in wave 2 makes about 90 percent.
			granicaZaSetovanjeSledecegElementa = 90;
		}
		else if(brojTalasa < 3)
		{
			granicaZaSetovanjeSledecegElementa = 10;
		}
		else if(brojTalasa < 4)
		{
			granicaZaSetovanjeSledecegElementa = 80;
		}
		else if(brojTalasa < 5)
		{
			granicaZaSetovanjeSledecegElementa = 20;
		}
		else if(brojTalasa < 6)
		{
			granicaZaSetovanjeSledecegElementa = 70;
		}
		else if(brojTalasa < 7)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		else if(brojTalasa < 8)
		{
			granicaZaSetovanjeSledecegElementa = 60;
		}
		else if(brojTalasa < 9)
		{
			granicaZaSetovanjeSledecegElementa = 40;
		}
		else if(brojTalasa < 10)
		{
			granicaZaSetovanjeSledecegElementa = 50;
		}
		else if(brojTalasa < 11)
		{
			granicaZaSetovanjeSledecegElementa = 70;
		}
		else if(brojTalasa < 12)
		{
			granicaZaSetovanjeSledecegElementa = 20;
		}
		else if(brojTalasa < 13)
		{
			granicaZaSetovanjeSledecegElementa = 80;
		}
		else if(brojTalasa < 14)
		{
			granicaZaSetovanjeSledecegElementa = 25;
		}
		else if(brojTalasa < 15)
		{
			granicaZaSetovanjeSledecegElementa = 65;
		}
		else if(brojTalasa < 16)
		{
			granicaZaSetovanjeSledecegElementa = 45;
		}
		else if(brojTalasa < 17)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		else if(brojTalasa < 18)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		else if(brojTalasa < 19)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		
		else if(brojTalasa < 26)
		{
			// Waves 19 to 25 use 60, about 40 percent stvorenja, and from wave 26 on it stays at
			// 30, about 70 percent.
			granicaZaSetovanjeSledecegElementa = 60;
		}
		else if(brojTalasa < 34)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		else if(brojTalasa < 43)
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		else
		{
			granicaZaSetovanjeSledecegElementa = 30;
		}
		
		// This only chooses the kind of the next spawn; the specijalka case is decided separately
		// in PustiGameplay.
		if( randomZaIndeksSledecegElementa > granicaZaSetovanjeSledecegElementa)
		{
			indeksSledecegElementa = 1;
		}
		else
		{
			indeksSledecegElementa = 0;
		}
	}
	// POSTAVLJA SLEDECI ELEMENT NA RANDOM POZICIJU I PUSTA ANIMACIJU PADANJA
	private void NamestiElement(int indeks)
	{
		// The random fall-speed offset takes turns: after a positive offset the next is drawn
		// between -0.2 and 0.05, after a zero or negative one between 0.05 and 0.2.
		if(randomizatorZaBrzinuPadanja > 0f)
		{
			// The first call starts from 0 and so draws a positive offset.
			randomizatorZaBrzinuPadanja = UnityEngine.Random.Range(-0.2f,0.05f);
		}
		else
		{
			randomizatorZaBrzinuPadanja = UnityEngine.Random.Range(0.05f,0.2f);
		}
		
		// RANDOMIZOVANJE POZICIJE !
		randomIndeksZaPoziciju = UnityEngine.Random.Range(0,ListaPozicija.Count);
		
		// WORLDPOSITION NA OSNOVU LISTE
		pozicijaIzListe = (float)ListaPozicija[randomIndeksZaPoziciju];
		
		// POCETNA POZICIJA ZA RODJENJE OBJEKATA
		pocetnaPozicija = new Vector3(pozicijaIzListe,pocetnaPozicija.y,pocetnaPozicija.z);
		
		// UPIS UPOTREBLJENE POZICIJE
		ListaUpotrebljenihPozicija.Add(pozicijaIzListe);
		// BRISI JE IZ LISTE SLOBODNIH
		ListaPozicija.RemoveAt(randomIndeksZaPoziciju);
		// Keeps the last brojMogucihPozicijaPola spawn columns out of use: with 10 columns, the
		// column used by a spawn can be picked again only after five later spawns.
		if(ListaUpotrebljenihPozicija.Count > brojMogucihPozicijaPola )
		{
			ListaPozicija.Add(ListaUpotrebljenihPozicija[0]);
			ListaUpotrebljenihPozicija.RemoveAt(0);
		}
		
		// Compared against the cut points below, so each band is the share of the 100 possible
		// values it covers.
		pomRandom = UnityEngine.Random.Range(0,100);
		
		if(brojTalasa < 4)
		{
			// slatki
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else if(brojTalasa < 8)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else if(brojTalasa < 13)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else if(brojTalasa < 19)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		
		else if(brojTalasa < 26)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else if(brojTalasa < 34)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else if(brojTalasa < 40)
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 33;
			granicaSp2 = 66;
		}
		else
		{
			granicaSl1 = 35;
			granicaSl2 = 61;
			granicaSl3 = 78;
			granicaSl4 = 90;
			
			// stvr
			granicaSt1 = 25;
			granicaSt2 = 50;
			granicaSt3 = 75;
			
			// spec
			granicaSp1 = 20;
			// From wave 40 on, specijalke are bomb 20 percent, the middle band 20 percent and
			// index 1 the remaining 60 percent; before that each band is about a third.
			granicaSp2 = 40;
		}
		
		switch(indeks)
		{
			case 0:
			{
				// Rolls map to pool indexes 0 to 4 in the order the name checks use, from the
				// lowest-scoring kind to the highest.
				if(pomRandom < granicaSl1)
				{
					randomZaKonkretniElementKojiSePusta = 0;
				}
				else if(pomRandom < granicaSl2)
				{
					randomZaKonkretniElementKojiSePusta = 1;
				}
				else if(pomRandom < granicaSl3)
				{
					randomZaKonkretniElementKojiSePusta = 2;
				}
				else if(pomRandom < granicaSl4)
				{
					randomZaKonkretniElementKojiSePusta = 3;
				}
				else
				{
					randomZaKonkretniElementKojiSePusta = 4;
				}
				break;
			}
			case 1:
			{
				// The four stvorenja kinds each get 25 percent.
				if(pomRandom < granicaSt1)
				{
					randomZaKonkretniElementKojiSePusta = 0;
				}
				else if(pomRandom < granicaSt2)
				{
					randomZaKonkretniElementKojiSePusta = 1;
				}
				else if(pomRandom < granicaSt3)
				{
					randomZaKonkretniElementKojiSePusta = 2;
				}
				else
				{
					randomZaKonkretniElementKojiSePusta = 3;
				}
				break;
			}
			case 2:
			{
				// Counted for every specijalka spawn, whichever kind is chosen.
				minimalniRazmakIzmedjuZivota ++;
				if(pomRandom < granicaSp1)
				{
					randomZaKonkretniElementKojiSePusta = 0;
				}
				else if(pomRandom < granicaSp2)
				{
					// In the middle band, index 2 is chosen only when enough specijalke have
					// passed; otherwise a coin flip between bomb and index 1 replaces it.
					if(minimalniRazmakIzmedjuZivota > 2)
					{
						randomZaKonkretniElementKojiSePusta = 2;
						minimalniRazmakIzmedjuZivota = 0;
					}
					else
					{
						int pomRandomIzmedjuBombeISvece = UnityEngine.Random.Range(0,100);
						if(pomRandomIzmedjuBombeISvece < 50){
							randomZaKonkretniElementKojiSePusta = 0;
						}
						else{
							randomZaKonkretniElementKojiSePusta = 1;
						}
					}
				}
				else
					randomZaKonkretniElementKojiSePusta = 1;
				break;
			}
		}
		
		if(indeks == 0)
		{
			// Always takes the first pooled object, so the chosen pool must hold at least one
			// inactive item or GetChild fails.
			tempSlatkis = HolderiZaSlatkise[randomZaKonkretniElementKojiSePusta].GetChild(0).transform;
			tempSlatkis.position = pocetnaPozicija;
			tempSlatkis.parent = HolderZaAktivneSlatkise.transform;
			
			// slatkisi fall 1.6 times the base speed: in wave 0 with an offset of 0.1 the clip
			// runs at 1.5 * 1.6 + 0.1 = 2.5.
			tempSlatkis.GetComponent<Animation>()["Pada"].speed = brzinaAnimacijeZaPadanje *1.6f + randomizatorZaBrzinuPadanja;
			tempSlatkis.GetComponent<Animation>().Play("Pada");
		}
		else if(indeks == 1)
		{
			tempStvorenje = HolderiZaStvorenja[randomZaKonkretniElementKojiSePusta].GetChild(0).transform;
			tempStvorenje.parent = HolderZaAktivnaStvorenja.transform;
			tempStvorenje.position = pocetnaPozicija;
			
			if(tempStvorenje.gameObject.name == "04DuhPref(Clone)")
			{
				// Both branches apply the same formula, so all stvorenja fall at the base speed
				// plus the offset.
				tempStvorenje.GetComponent<Animation>()["Pada"].speed = brzinaAnimacijeZaPadanje + randomizatorZaBrzinuPadanja;
			}
			else
			{
				// normalna brzina padanja
				tempStvorenje.GetComponent<Animation>()["Pada"].speed = brzinaAnimacijeZaPadanje + randomizatorZaBrzinuPadanja;
			}
			
			tempStvorenje.GetComponent<Animation>().Play("Pada");
			
			// Paired with the "Prekini" sent when kind 1 leaves play.
			if(tempStvorenje.gameObject.name == "02VesticaPref(Clone)")
			{
				tempStvorenje.gameObject.SendMessage("Pocni");
			}
				
		}
		else if(indeks == 2)
		{
			tempSpecijalka = HolderiZaSpecijalke[randomZaKonkretniElementKojiSePusta].GetChild(0).transform;
			tempSpecijalka.parent = HolderZaAktivneSpecijalke.transform;
			tempSpecijalka.position = pocetnaPozicija;

			// specijalke fall 1.5 times the base speed plus the offset.
			tempSpecijalka.GetComponent<Animation>()["Pada"].speed = brzinaAnimacijeZaPadanje *1.5f + randomizatorZaBrzinuPadanja;
			tempSpecijalka.GetComponent<Animation>().Play("Pada");
		}
	}

	private void UhvacenaBombaAktivirajSlicicu()
	{
	    // Showing the icon again while it is visible is skipped.
	    if(!SlicicaZaBombu.activeInHierarchy)
		{
	      SlicicaZaBombu.SetActive(true);
		}
	}
	
	private void AktivirajBombu()
	{
		// korpa gets its effect message before the clearing and sound.
		korpa.SendMessage("crveneoci");
		HolderZaZvuke.SendMessage("PustiEfekatBomba");
	    UnistiLose();
	}
	
	private void KomboSistem(int oznaka){
		// Marks of 0 or above 11 end the current combo instead of adding to it.
		if(oznaka < 1 || oznaka > maxZakombo)
		{
			ResetujKombo();
		}
		else if(!petslicica)
		{
			// The marker row shows one image per slot; child indexes 0 to 4 of each slot match
			// marks 2, 3, 5, 7 and 11.
			komboarray[rbUkombou] = oznaka;
			int indeks = 0;
			if(oznaka == 2)
				indeks = 0;
			if(oznaka == 3)
				indeks = 1;
			if(oznaka == 5)
				indeks = 2;
			if(oznaka == 7)
				indeks = 3;
			if(oznaka == 11)
				indeks = 4;
			// Any other mark from 1 to 11 leaves indeks at 0 and shows the first image.
			oznakeZaKombo[rbUkombou].transform.GetChild(indeks).gameObject.SetActive(true);
			
			// On the fifth mark the set is scored and cleared at once, and catches during the next
			// 0.3 s go to tempkomboarray instead of a new combo.
			if(rbUkombou == komboarray.Length-1)
			{
				ProveriKombo();
				ResetujKombo();
			}
			else
			{
				rbUkombou++;
			}
			
		}
		else if(temprbukombou < 5)
		{
			// At most five marks are kept here; later ones during the same 0.3 s are dropped.
			tempkomboarray[temprbukombou] = oznaka;
			temprbukombou++;
		}
	}
	private void ResetujKombo()
	{
		// The marker images are hidden by the coroutine 0.3 s later, not here.
		komboOznaka = 0;
		rbUkombou = 0;
		for(int i=0; i< komboarray.Length;i++)
		{
			komboarray[i] = 0;
		}
		
		// petslicica is set at once by this coroutine, so the next catch in the same frame already
		// goes to the temporary array.
		StartCoroutine(DeaktivirajKomboSlicice());
	}
	IEnumerator DeaktivirajKomboSlicice(){
		// Holding petslicica true through the wait keeps new marks out of komboarray while the old
		// images are still shown.
		petslicica = true;
		yield return new WaitForSeconds(0.3f);
		for(int i = 0; i < oznakeZaKombo.Length; i++)
		{
			for(int j = 0; j < oznakeZaKombo[i].transform.childCount; j++)
			{
				oznakeZaKombo[i].transform.GetChild(j).gameObject.SetActive(false);
			}
		}
		petslicica = false;
	}
	// PROVERA KOMBINACIJE 5 UHVACENIH SLATKISA
	private void ProveriKombo()
	{
		string s = string.Empty;
		for(int i= 0; i< komboarray.Length; i++)
		{
			s = s + komboarray[i] + "| ";
		}
		// Stays 0 when no pattern matches, which gives the "NO COMBO" title.
		int poeniZaKombo = 0;
		// 1000,3000,5000, 8000, 15000
		if(komboarray[0] == komboarray[1] && komboarray[1] == komboarray[2] && komboarray[2] == komboarray[3] && komboarray[3] == komboarray[4])
		{
			// Five equal marks pay 1000, 3000, 5000, 8000 or 15000 by kind; none of those products
			// appears in the list checks below, so this value is kept.
			if(komboarray[0] == 2)
			{
				// svi su zvake
				poeniZaKombo = 1000;
			}
			else if(komboarray[0] == 3)
			{
				// svi su bombone
				poeniZaKombo = 3000;
			}
			else if(komboarray[0] == 5)
			{
				// svi su lizalice
				poeniZaKombo = 5000;
			}
			else if(komboarray[0] == 7)
			{
				// svi su sladoledi
				poeniZaKombo = 8000;
			}
			else if(komboarray[0] == 11)
			{
				// svi su cokolade
				poeniZaKombo = 15000;
			}
		}
		// oznake su prosti brojevi, pa proizvod jednoznacno odredjuje kombinaciju
		int vrednostproizv = komboarray[0] * komboarray[1] * komboarray[2] * komboarray[3] * komboarray[4];
		// Since every mark is a prime, each product stands for exactly one set of five: 2310 =
		// 2*3*5*7*11, one of each kind.
		if(vrednostproizv == 2310)
		{
			// po jedan od svakog: 2, 3, 5, 7, 11
			poeniZaKombo = 10000;
		}
		else if(vrednostproizv == 72 || vrednostproizv == 200 || vrednostproizv == 392 || vrednostproizv == 968)
		{
			// Each product in these lists factors as three equal marks and two equal other marks,
			// such as 72 = 2*2*2*3*3 or 41503 = 7*7*7*11*11, and each such set pays 8000.
			poeniZaKombo = 8000;
		}
		else if(vrednostproizv == 108 || vrednostproizv == 675 || vrednostproizv == 1323 || vrednostproizv == 3267)
		{
			poeniZaKombo = 8000;
		}
		else if(vrednostproizv == 500 || vrednostproizv == 1125 || vrednostproizv == 6125 || vrednostproizv == 15125)
		{
			poeniZaKombo = 8000;
		}
		else if(vrednostproizv == 1372 || vrednostproizv == 3087 || vrednostproizv == 8575 || vrednostproizv == 41503)
		{
			poeniZaKombo = 8000;
		}
		else if(vrednostproizv == 5324 || vrednostproizv == 11979 || vrednostproizv == 33275 || vrednostproizv == 65219)
		{
			poeniZaKombo = 8000;
		}
		
		// Combo points go to the score and the label at once, unlike catch points.
		pozitivniPoeni = pozitivniPoeni + poeniZaKombo;
		pozitivnipoenitext.text = pozitivniPoeni.ToString();
		
		// The combo animation is shown after every set of five, with the title and points text
		// saying whether it paid.
		if(poeniZaKombo != 0)
		{
			naslov_za_kombo.text = "COMBO!!!";
			naslov_za_kombo_pozadina.text = "COMBO!!!";
			tekst_poeni_za_kombo.text = "+ "+ poeniZaKombo.ToString();
			animacija_za_kombo.SetActive(true);
		}
		else
		{
			naslov_za_kombo.text = "NO COMBO!!!";
			naslov_za_kombo_pozadina.text = "NO COMBO!!!";
			tekst_poeni_za_kombo.text = string.Empty;
			animacija_za_kombo.SetActive(true);
		}
	}
	
	private void PustiSvorenje333()
	{
	}
}
