/*
 * Runs one level of an arithmetic quiz. Start reads the saved difficulty, level and allowed
 * operations from PlayerPrefs, then picks an operation code, an operand range, the number of right
 * answers needed and the star thresholds, and shows the first question. Generisi draws the
 * operands, writes the equation and three answer choices, and records which slot holds the right
 * one. Update turns clicks into Proveri coroutines, which score by answer speed, count right and
 * wrong answers, and either ask the next question or start Win once enough are right. The dozvola
 * flag blocks new answers while a check runs, and above level 25 Nivo25Plus picks the operation
 * again before every question.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// All per-level state lives in fields shared by the methods below, and inspector references supply
/// the texts, buttons and panels they update.
/// </summary>
public class Generate : MonoBehaviour {

	public TextMesh jednacina;
	public TextMesh rez1tekst, rez2tekst, rez3tekst;
	public TextMesh tacnonetacno;
	/// <summary>
	/// Board holder: its "nadole" animation plays between questions, and it is hidden on a win.
	/// </summary>
	public GameObject HolderZaTablu;
	public GameObject rez1dugme, rez2dugme, rez3dugme;
	public GameObject dugmepauza;
	public GameObject HolderPauza;
	public Transform dugmeback;
	/// <summary>
	/// While either result panel is active, neither Escape nor an app pause opens the pause panel.
	/// </summary>
	public GameObject YouWon, YouLost;
	public GameObject HolderQuit;

	/// <summary>
	/// Inclusive operand range passed to Generisi. Start sets it, and above level 25 Nivo25Plus
	/// sets it again before each question.
	/// </summary>
	private int donjagranica, gornjagranica;
	/// <summary>
	/// Answer gate. Update reacts to clicks only while it is true. An answer click sets it false,
	/// and Proveri sets it back once the next question is ready, so a second click is not scored
	/// against the same question.
	/// </summary>
	bool dozvola=true;

	/// <summary>
	/// rezultat is the current right answer; greska1 and greska2 are the offsets used to build the
	/// wrong choices around it.
	/// </summary>
	int greska1,greska2,rezultat,pozicijarezultata;
	/// <summary>
	/// Slot 0, 1 or 2 that holds the right answer. Proveri compares the clicked button index with
	/// it.
	/// </summary>
	int pozGenerisanogResenja;
	/// <summary>
	/// brTacnihOdgovora counts right answers up to potrebnotacnih, the count that ends the level.
	/// </summary>
	int rezOduzimanje,rezMnozenje,rezDeljenje,brTacnihOdgovora,brNetacnihOdgovora,potrebnotacnih;

	/// <summary>
	/// Starts at -1 and rises by one at the end of every Generisi call, so it equals the number of
	/// earlier questions. Generisi uses it to widen the second operand's range step by step.
	/// </summary>
	int brojklikova=-1;
	/// <summary>
	/// Operation code for Generisi: 1 add, 2 subtract, 3 multiply, 4 divide. randOper holds the
	/// random pick made in Nivo25Plus.
	/// </summary>
	int koefzaoperaciju1, randOper;
	/// <summary>
	/// Indexes 0 to 3 follow the add, subtract, multiply and divide flags; index 0 is always set
	/// true.
	/// </summary>
	bool[] dozvoljeneoperacije = new bool[4];

	int nivo;
	/// <summary>
	/// Time.time at the moment the current question could be answered. Proveri scores from the gap
	/// between it and the click.
	/// </summary>
	float vreme;
	int skor, highskor;
	public TextMesh highscore;
	public TextMesh poeni;
	/// <summary>
	/// Star thresholds: ZaZvezdice gives three stars above SkorZa3 and two above SkorZa2.
	/// </summary>
	int SkorZa3;
	int SkorZa2;
	int SkorZa1;
	public GameObject Pozadina;
	public Texture poztekstura1;
	public Texture poztekstura2;
	public Texture poztekstura3;
	public Texture poztekstura4;
	/// <summary>
	/// Its Anim component gets KlikT on a right answer and KlikN on a wrong one.
	/// </summary>
	public GameObject Klik;

	
	void Start () 
	{
		// Difficulty 1, 2 or 3 picks which saved level key is read; any other value leaves nivo at
		// 0.
		int nTez = PlayerPrefs.GetInt ("tezina");

		if (nTez == 1) {
			nivo = PlayerPrefs.GetInt ("nivo1");
		} else if (nTez == 2) {
			nivo = PlayerPrefs.GetInt ("nivo2");
		}
		else if (nTez == 3) {
			nivo = PlayerPrefs.GetInt ("nivo3");
		}
	
		// Background by level band: below 8, 8 to 15, 16 to 22, and 23 to 30 each get their own
		// texture. At 31 or more the material is left as it is.
		if (nivo < 8) {
			Pozadina.GetComponent<Renderer> ().material.mainTexture = poztekstura1;
		}
		else if (nivo < 16) {
			Pozadina.GetComponent<Renderer> ().material.mainTexture = poztekstura2;
		}
		else if (nivo < 23) {
			Pozadina.GetComponent<Renderer> ().material.mainTexture = poztekstura3;
		}
		else if (nivo < 31) {
			Pozadina.GetComponent<Renderer> ().material.mainTexture = poztekstura4;
		}

		poeni.text = "0";
		// The high score is stored per level under "high" plus the level number, for example
		// "high7". Proveri writes it back under the same key on a win.
		highskor = PlayerPrefs.GetInt ("high" + nivo);
		highscore.text = highskor.ToString ();

		//-------------------------------------------------
		int nOduz = PlayerPrefs.GetInt ("oduzimanje");
		int nMnoz = PlayerPrefs.GetInt ("mnozenje");
		int nDelj = PlayerPrefs.GetInt ("deljenje");

		//uvek je +
		dozvoljeneoperacije [0] = true;
		// Each flag counts as on only when the saved value is exactly 1.
		if (nOduz == 1) {
			dozvoljeneoperacije [1] = true;
		} 
		else {
			dozvoljeneoperacije [1] = false;
		}
		if (nMnoz == 1) {
			dozvoljeneoperacije [2] = true;
		} 
		else {
			dozvoljeneoperacije[2] = false;
		}
		if (nDelj == 1) {
			dozvoljeneoperacije [3] = true;
		}
		else {
			dozvoljeneoperacije[3] = false;
		}

		
		//generisi sabiranje
		if (nivo == 1 
		   || nivo == 2
		   || nivo == 3 
		   || nivo == 5 
		   || nivo == 8 
		   || nivo == 10
		   || nivo == 12
		   || nivo == 17
		   || nivo == 19
		   || nivo == 22
			|| nivo == 23) {

			// The level sets in this chain cover levels 1 to 25 between them. Levels 26 to 30
			// match none of them and get their operation from Nivo25Plus, and level 0 keeps code
			// 0.
			koefzaoperaciju1 = 1;
		}
		//generisi oduzimanje
		else if (nivo == 4 
		        || nivo == 6 
		        || nivo == 7 
		        || nivo == 9 
		        || nivo == 13
		         || nivo == 14
		         || nivo == 20)
			 {
			koefzaoperaciju1 = 2;
		} 
		//generisi mnozenje
		else if (nivo == 11
		        || nivo == 15 
		        || nivo == 16 
		        || nivo == 18
				|| nivo == 24)
				{
			koefzaoperaciju1 = 3;
		}
		//generisi deljenje
		else if (nivo == 21
		        || nivo == 25)
				{
			koefzaoperaciju1 = 4;
		}

		// Base count of right answers needed. Each level below adds or subtracts a multiple of 1;
		// for example, level 8 needs 10 + 4 * 1 = 14 and level 4 needs 10 - 1 = 9.
		int koefBrPotrebnihTacnihOdgovora1 = 10;
		int koefBrPotrebnihTacnihOdgovora2 = 10;
		int koefBrPotrebnihTacnihOdgovora3 = 10;

		int koefZaBrOduz=1;
		int koefZaBrMnoz=1;
		int koefZaBrDelj=1;

		// This local hides the field of the same name and is copied into the field just before the
		// first question.
		int potrebnotacnih = 0;

		// Bound tables, indexed per level below. gornjagran2 is the same list as gornjagran
		// without its last entry, 50.
		int[] donjagran = new int[] {0, 2, 4, 5, 6, 8, 10, 12} ;
		int[] gornjagran = new int[] {11, 13, 15, 17, 19, 22, 25, 27, 30, 35, 40, 50} ;

		int[] donjagran2 = new int[] {0, 2, 4, 5, 6, 8, 10, 12} ;
		int[] gornjagran2 = new int[] {11, 13, 15, 17, 19, 22, 25, 27, 30, 35, 40} ;

		// Multiplication bounds used in Start: factors 1 to 12 or 2 to 12, and 6 to 15 for the
		// Part pair used when division is turned off.
		int gornjaTmno = 12;
		int gornjaTmnoPart = 15;
		int indeksDonjaZbir = 0;
		int donjaTmno1 = 1;
		int donjaTmno2 = 2;
		int donjaTmnoPart = 6;



		//generisemo oduzimanje
		if (nivo == 1) {
			// Per-level table of right answers needed and operand range. For example, level 5
			// needs 10 + 3 = 13 right answers with operands from 4 to 15. Levels outside 1 to 30
			// set nothing here.
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1;
			gornjagranica = gornjagran [0];
			donjagranica = donjagran [0];
		} else if (nivo == 2) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + koefZaBrOduz;
			gornjagranica = gornjagran [0];
			donjagranica = donjagran [1];
		}
		else if (nivo == 3) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + 2 * koefZaBrOduz;
			gornjagranica = gornjagran [1];
			donjagranica = donjagran [1];
		}
		else if (nivo == 4) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 - koefZaBrOduz;
			gornjagranica = gornjagran2 [0];
			donjagranica = donjagran2 [0];
		}
		else if (nivo == 5) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + 3 * koefZaBrOduz;
			gornjagranica = gornjagran [1];
			donjagranica = donjagran [2];
		}
		else if (nivo == 6) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1;
			gornjagranica = gornjagran2 [0];
			donjagranica = donjagran2 [1];
		}
		else if (nivo == 7) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + koefZaBrOduz;
			gornjagranica = gornjagran2 [1];
			donjagranica = donjagran2 [1];
		}
		else if (nivo == 8) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + 4 * koefZaBrOduz;
			gornjagranica = gornjagran [2];
			donjagranica = donjagran [1];
		}
		else if (nivo == 9) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + 2 * koefZaBrOduz;
			gornjagranica = gornjagran2 [2];
			donjagranica = donjagran2 [2];
		}
		else if (nivo == 10) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora1 + 5 * koefZaBrOduz;
			gornjagranica = gornjagran [2];
			donjagranica = donjagran [2];
		}
		//generisemo mnozenje
		else if (nivo == 11) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 12) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 4 * koefZaBrMnoz;
			gornjagranica = gornjagran [3];
			donjagranica = donjagran [3];
		}
		else if (nivo == 13) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2;
			gornjagranica = gornjagran2 [3];
			donjagranica = donjagran2 [3];
		}
		else if (nivo == 14) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 2 * koefZaBrMnoz;
			gornjagranica = gornjagran2 [3];
			donjagranica = donjagran2 [3];
		}
		else if (nivo == 15) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + koefZaBrMnoz;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 16) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 3 * koefZaBrMnoz;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 17) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 5 * koefZaBrMnoz;
			gornjagranica = gornjagran [4];
			donjagranica = donjagran [3];
		}
		else if (nivo == 18) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 4 * koefZaBrMnoz;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno2;
		}
		else if (nivo == 19) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 3 * koefZaBrMnoz;
			gornjagranica = gornjagran2 [4];
			donjagranica = donjagran2 [3];
		}
		else if (nivo == 20) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora2 + 5 * koefZaBrMnoz;
			gornjagranica = gornjagran2 [5];
			donjagranica = donjagran2 [3];
		}
		//generisemo zbir
		else if (nivo == 21) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 22) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 7 * koefZaBrDelj;
			gornjagranica = gornjagran [5];
			donjagranica = donjagran [3];
		}
		else if (nivo == 23) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 9 * koefZaBrDelj;
			gornjagranica = gornjagran [5];
			donjagranica = donjagran [3];
		} else if (nivo == 24) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 6 * koefZaBrDelj;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno2;
		}
		else if (nivo == 25) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 2 * koefZaBrDelj;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno2;
		}
		else if (nivo == 26) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 10 * koefZaBrDelj;
			gornjagranica = gornjagran [6];
			donjagranica = donjagran [4];
		}
		else if (nivo == 27) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 8 * koefZaBrDelj;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 28) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 7 * koefZaBrDelj;
			gornjagranica = gornjaTmno;
			donjagranica = donjaTmno1;
		}
		else if (nivo == 29) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 6 * koefZaBrDelj;
			gornjagranica = gornjagran2 [6];
			donjagranica = donjagran2 [3];
		}
		else if (nivo == 30) {
			potrebnotacnih = koefBrPotrebnihTacnihOdgovora3 + 10 * koefZaBrDelj;
			gornjagranica = gornjagran [6];
			donjagranica = donjagran [4];
		}


		//menjanje skora po nivoima
		if (nivo < 11) {
			// Star thresholds scale with the required count and rise with the level band. For
			// example, level 3 needs 12, so SkorZa2 = 96 and SkorZa3 = 120.
			SkorZa1 = potrebnotacnih * 6;
			SkorZa2 = potrebnotacnih * 8;
			SkorZa3 = potrebnotacnih * 10;
		}
		else if (nivo < 21) {
			SkorZa1 = potrebnotacnih * 7;
			SkorZa2 = potrebnotacnih * 9;
			SkorZa3 = potrebnotacnih * 11;
		}
		else {
			SkorZa1 = potrebnotacnih * 8;
			SkorZa2 = potrebnotacnih * 10;
			SkorZa3 = potrebnotacnih * 13;
		}

		//matematicke operacije
		//-----------------------------------

		//ako oduzimanje nema
		if (nOduz == 0) {

			// When subtraction is off, the subtraction levels fall back to addition with operands
			// up to 15, and the lower bound stays the one from the table.
			if (nivo == 4 || nivo == 6 || nivo == 7 || nivo == 9) {
				koefzaoperaciju1 = 1; //SABIRANJE
				gornjagranica = gornjagran [2]; //zbir koji je 15

			}
		}

		//ako mnozenje NEMA
		if (nMnoz == 0) {
			// When multiplication is off, these levels get a replacement. With subtraction also
			// off, they add operands 6 to 22. With subtraction on, 11 and 16 subtract over 5 to
			// 22, and 15 and 18 add over 6 to 22, while 13, 14 and 20 keep their table
			// subtraction.
			if (nivo == 11 || nivo == 15 || nivo == 16 || nivo == 18 || nivo == 13 || nivo == 14 || nivo == 20) {

				if (nOduz == 0) {
					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [5]; //zbir koji je 22
					donjagranica = donjagran [4];
				}
				//ako mnozenje NEMA i moze oduzimanje u tim nivoima
				else if (nivo == 11 || nivo == 16) {
					koefzaoperaciju1 = 2; //oduzimanje 
					gornjagranica = gornjagran2 [5]; //zbir koji je 22
					donjagranica = donjagran2 [3];
				}
				else if (nivo == 15 || nivo == 18) {
					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [5]; //zbir koji je 22
					donjagranica = donjagran [4];
				}
			}
		}
		//ako mnozenje ima, a oduzimanja nema
		else if (nMnoz == 1 && nOduz == 0) {

			// With multiplication on but subtraction off, levels 14, 19 and 20 add operands 6 to
			// 27, and level 13 multiplies factors 1 to 12.
			if (nivo == 14 || nivo == 19 || nivo == 20) {

				koefzaoperaciju1 = 1; //sabiranje
				gornjagranica = gornjagran [7]; //zbir koji je 27
				donjagranica = donjagran [4];
			}
			else if (nivo == 13) {
				koefzaoperaciju1 = 3; //mnozenje 
				gornjagranica = gornjaTmno;
				donjagranica = donjaTmno1;
			}
		}

		// Level 21 divides by default. With division off, it multiplies factors 6 to 15 if
		// multiplication is allowed, and otherwise adds operands 10 to 35. Level 25 below gets the
		// same treatment.
		if (nivo == 21 && nDelj == 0) {
			if (nMnoz == 1) {
			
				koefzaoperaciju1 = 3; //MNOZI
				gornjagranica = gornjaTmnoPart; //bez 15
				donjagranica = donjaTmnoPart; //bez 6
			}
			else {
				koefzaoperaciju1 = 1;
				gornjagranica = gornjagran [9]; //zbir koji je 35
				donjagranica = donjagran [6];
			}
		}

		// Level 24 multiplies by default. With multiplication off, it subtracts over 6 to 25, or
		// adds over 8 to 27 when subtraction is also off.
		if (nivo == 24 && nMnoz == 0) {
			if (nOduz == 1) {
			
				koefzaoperaciju1 = 2; //ODUZMI
				gornjagranica = gornjagran2 [6]; //bez 25
				donjagranica = donjagran2 [4]; //bez 6
			}
			else {
				koefzaoperaciju1 = 1;
				gornjagranica = gornjagran [7]; //zbir koji je 27
				donjagranica = donjagran [5];
			}
		}
		if (nivo == 25 && nDelj == 0) {
			if (nMnoz == 1) {
			
				koefzaoperaciju1 = 3; //MNOZI
				gornjagranica = gornjaTmnoPart; //bez 15
				donjagranica = donjaTmnoPart; //bez 6
			}
			else {
				koefzaoperaciju1 = 1;
				gornjagranica = gornjagran [9]; //zbir koji je 35
				donjagranica = donjagran [6];
			}
		}


		// Levels above 25 take their operation and range from Nivo25Plus, which replaces what the
		// table set.
		if (nivo > 25) {
			Nivo25Plus ();
		}
		



		
		this.potrebnotacnih = potrebnotacnih;
		
		// The first question is drawn here; prvi is true, but Generisi never reads it.
		Generisi(true,donjagranica,gornjagranica,koefzaoperaciju1);

		// Clears any paused time scale and starts the timer for the first answer.
		Time.timeScale=1;
		vreme=Time.time;
	}

	
	void Update ()
	{
		// A physics raycast from the main camera finds which button collider was clicked. Escape
		// is checked only on frames without a left click.
		if (Input.GetMouseButtonDown(0)) //ako je kliknuto nekim dugmetom misa
		{
			RaycastHit hit; // za ono sto je pritisnuto
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast(ray,out hit)) 
			{
				// While a check is running, every click is ignored, including pause and back.
				if (dozvola ==true)
				{
				if(hit.transform==rez1dugme.transform)
				{
						Time.timeScale=1;
						// Button indexes 0, 1 and 2 must match the order in which Generisi fills
						// rez1tekst to rez3tekst.
						StartCoroutine(Proveri(false,0));
						dozvola=false;
				}	
				else if(hit.transform==rez2dugme.transform) 
				{
						Time.timeScale=1;
						StartCoroutine(Proveri(false,1));
					dozvola=false;
				}
				else if(hit.transform==rez3dugme.transform) 
				{
						Time.timeScale=1;
						StartCoroutine(Proveri(false,2));
					dozvola=false;
				}
				else if(hit.transform==dugmepauza.transform) 
				{
						// Time scale 0 also holds any running WaitForSeconds in Proveri or Win
						// until the scale is raised again.
						Time.timeScale=0;
						HolderPauza.SetActive(true);
				}
				else if(hit.transform==dugmeback.transform) 
				{
					// The back button does exactly what pause does.
					Time.timeScale=0;
					HolderPauza.SetActive(true);

				}
				}
			}
		}
			else if (Input.GetKeyDown(KeyCode.Escape) && !YouWon.activeSelf && !YouLost.activeSelf && !HolderPauza.activeSelf && !HolderQuit.activeSelf) 
			{
				// Escape opens the pause panel only when no win, loss, pause or quit panel is
				// already showing.
				Time.timeScale=0;
				HolderPauza.SetActive(true);
			}
	}
	
	/// <summary>
	/// Waits for the animation on the first child of the last zombie in SkriptaZaZombije.zombiji,
	/// plus 1.5 s, then shows the win panel and its stars. Both waits run on scaled time.
	/// </summary>
	IEnumerator Win()
	{
		int poslednjiindeks=SkriptaZaZombije.zombiji.Length-1;
		yield return new WaitForSeconds(SkriptaZaZombije.zombiji[poslednjiindeks].transform.GetChild(0).GetComponent<Animation>().clip.length);
		yield return new WaitForSeconds(1.5f);

			YouWon.SetActive(true);
			ZaZvezdice();

	}



	
	/// <summary>
	/// Judges the answer in slot pozicija, and does so only when prvi is false, which is how Update
	/// calls it. A right answer adds speed points and then either moves on or wins. A wrong answer
	/// shows the wrong text for 2 s and moves on. Both paths set dozvola back.
	/// </summary>
	IEnumerator Proveri(bool prvi,int pozicija)
	{
		if (prvi==false)
		{
				//ovde je tacan odgovor

			if (pozicija==pozGenerisanogResenja) 
			{	
				// Seconds since the question became answerable; fewer seconds earn more points.
				// For example, 1.2 s falls in the under-1.5 band for 12 points, and 6 s gives 1.
				float razlika=Time.time-vreme;
				if(razlika<0.4f) skor+=20;
				else if(razlika<1) skor+=15;
				else if(razlika<1.5) skor+=12;
				else if(razlika<2) skor+=8;
				else if(razlika<3) skor+=5;
				else if(razlika<5) skor+=3;
				else skor+=1;


				poeni.text=skor.ToString();
				// The shown high score follows the run live, but it is saved to PlayerPrefs only
				// when the level is won.
				if(highskor<skor)
				{
					highskor=skor;
					highscore.text=highskor.ToString();
				}

				// animacija iscrtavanja

				Klik.GetComponent<Anim>().KlikT();

				bool kraj=false;
				brTacnihOdgovora++;
				// Only an exact match ends the level, and wrong answers never lower the count.
				if (brTacnihOdgovora==potrebnotacnih)
				{
						// Win is started by name and runs on its own; this coroutine carries on
						// without waiting for it.
						StartCoroutine("Win");
						kraj=true;
				}
				if(kraj==false)
				{
					tacnonetacno.text="Tacno";


					// menjanje nivoa
					if (nivo>25) {
						Nivo25Plus ();
					}
					Generisi(false,donjagranica,gornjagranica,koefzaoperaciju1);

					//i animacija pomicanja
					HolderZaTablu.GetComponent<Animation>().Play("nadole");
					// Waits out the board animation before the timer restarts, so the animation
					// time is not charged to the next answer.
					yield return new WaitForSeconds(HolderZaTablu.GetComponent<Animation>().clip.length);
					vreme=Time.time;
				}
				else {
					// On a win, the board is hidden and the high score is written under this
					// level's key.
					HolderZaTablu.SetActive(false);
					PlayerPrefs.SetInt("high"+nivo,highskor);
				}
				// Runs on both the next-question path and the win path.
				dozvola=true;

			}
			//ovde je netacan odgovor
			else
			{	
					// Wrong answers are only counted; nothing in this class ends the level because
					// of them.
					brNetacnihOdgovora++;

					Klik.GetComponent<Anim> ().KlikN ();  


					tacnonetacno.text="NEZNALICEEEE!!!";
					// Keeps the wrong-answer text up for 2 s of scaled time before a new question
					// replaces it.
					yield return new WaitForSeconds(2);
					//menjanje nivoa
					if (nivo>25) {
						Nivo25Plus ();
					}
					//generisi nove brojeve

					Generisi(false,donjagranica,gornjagranica,koefzaoperaciju1);

					//i animacija pomicanja
					HolderZaTablu.GetComponent<Animation>().Play("nadole");
					yield return new WaitForSeconds (HolderZaTablu.GetComponent<Animation>().clip.length);
					vreme=Time.time;
					
					dozvola=true;
			}
		}
		yield return null;
	}
	
	/// <summary>
	/// Draws a new question with the stored range and operation. It neither resets vreme nor calls
	/// Nivo25Plus.
	/// </summary>
	void IzPauzeDaGenerise()
	{
		Generisi (false, donjagranica, gornjagranica, koefzaoperaciju1);
	}





	/// <summary>
	/// Builds one question. It draws two operands in [donja, gornja] and reshapes them so
	/// subtraction and division come out whole and not below donja. It then writes the equation,
	/// computes rezultat, makes two wrong choices near it, and puts all three on the answer texts
	/// with the right one in a random slot.
	/// </summary>
	void Generisi(bool prvi,int donja,int gornja ,int operacija1)
	{




			// Random.Range with int arguments excludes the upper end, hence the +1.
			int prvi1 = UnityEngine.Random.Range(donja, gornja + 1);
			int drugi2 = UnityEngine.Random.Range(donja, gornja + 1);

		// Early questions get a small second operand, drawn from donja to donja + brojklikova + 3.
		// With donja 0 and gornja 11, question one draws 0 to 2 and question two draws 0 to 3.
		// From question ten (brojklikova 8, and 0 + 8 + 3 = 11 is not below 11) the full range is
		// used.
		if (donja + brojklikova + 3 < gornja) {
			drugi2 = UnityEngine.Random.Range (donja, donja + brojklikova + 4);
		}

		// Keeps multiplication from pairing a factor of 12 or more with one above 9 by drawing the
		// other factor again below 10. For example, 13 and 11 become 13 and a value from donja to
		// 9.
		if (operacija1 == 3) {
			if (prvi1 >= 12 && drugi2 > 9) {
				drugi2 = UnityEngine.Random.Range (donja, 10);
			} else if (prvi1 > 9 && drugi2 >= 12) {
				prvi1 = UnityEngine.Random.Range (donja, 10);
			}
		}

		// Division is built backwards. After zeros become 1, the dividend is set to the product,
		// so the quotient is exact and equals the first draw, and the divisor is never 0. For
		// example, draws 3 and 4 give "12 / 4" with answer 3.
		if (operacija1 == 4) {
			if (prvi1 == 0) {
				prvi1 = 1;
			}
			if (drugi2 == 0) {
				drugi2 = 1;
			}
			int pom = prvi1 * drugi2;
			prvi1 = pom; //da bi tako i u sledecoj naredbi stampao
		}

		// A zero factor becomes 1, so products are never 0 and the multiplication offsets below
		// are never 0.
		if (operacija1 == 3) {
			if (prvi1 == 0) {
				prvi1 = 1;
			}
			if (drugi2 == 0) {
				drugi2 = 1;
			}
		}


		// Subtraction is built backwards too: the minuend becomes the sum, so the difference
		// equals the first draw and is never below donja. For example, 5 and 7 give "12 - 7" = 5.
		if (operacija1 == 2) //ODUZMIMO
		{
			
			int pom=prvi1 + drugi2;
			prvi1=pom;
		}


			string znak = string.Empty;

			switch (operacija1) {
				case 1:
					znak = " + ";
					break;
				case 2:
					znak = " - ";
					break;
				case 3:
					znak = " * ";
					break;
				case 4:
					znak = " / ";
					break;

			}


			jednacina.text = prvi1.ToString() + znak + drugi2.ToString();


			switch (operacija1) {
				// PLUS
				case 1:

					rezultat = prvi1 + drugi2;

					greska1 = 1;
					greska2 = 2;

					break;
				// MINUS
				case 2:

					rezultat = prvi1 - drugi2;

					greska1 = 1;
					greska2 = 2;

					break;
				// PUTA
				case 3:

					rezultat = prvi1 * drugi2;

					// Multiplication wrong answers sit one and two times the smaller factor away,
					// so they equal that factor times the larger factor minus or plus one and two.
					// For example, 4 * 7 = 28 gives offsets 4 and 8, and candidates 20, 24, 28, 32
					// and 36.
					if (prvi1 < drugi2) {
						greska1 = prvi1;
						greska2 = 2 * prvi1;
					} else {
						greska1 = drugi2;
						greska2 = 2 * drugi2;
					}

					break;
				// DELJENO
				case 4:

					rezultat = prvi1 / drugi2;

					greska1 = 1;
					greska2 = 2;
					break;
			}



		int greska11=0;
		int greska22=0;
		// Five candidates centred on the answer: two below it, the answer, and two above it.
		int[] niz = new int[5]{rezultat-greska2,rezultat-greska1,rezultat,rezultat+greska1,rezultat+greska2};

			// Layout pick: 0 puts both wrong answers above, 1 puts one below and one above, and 2
			// puts both below. The fallbacks keep every lower pick at zero or above, and a result
			// of 0 uses the two above.
			int random = UnityEngine.Random.Range(0, 3);


			if (random == 0) {
				greska11 = niz[3];
				greska22 = niz[4];
			}
			else if (random == 1) {
				// With rezultat 1, the candidates are -1, 0, 1, 2 and 3, so the lower pick is 0
				// and the upper pick is 2 or 3.
				if (rezultat == 0) {
					greska11 = niz[3];
					greska22 = niz[4];
				} else if (rezultat == 1) {
					greska11 = 0;
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				} else if (niz[1] < 0) {
					greska11 = 0;
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				} else if (niz[0] < 0) {
					greska11 = niz[1];
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				} else {
					// Range(0, 2) picks niz[0] or niz[1]; Range(3, 5) picks niz[3] or niz[4].
					greska11 = niz[UnityEngine.Random.Range(0, 2)];
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				}

			}
			else if (random == 2) {
				if (rezultat == 0) {
					greska11 = niz[3];
					greska22 = niz[4];
				} else if (rezultat == 1 || niz[1] < 0) {
					greska11 = 0;
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				} else if (niz[0] < 0) {
					greska11 = niz[1];
					greska22 = niz[UnityEngine.Random.Range(3, 5)];
				} else {
					// For example, rezultat 10 with offsets 1 and 2 shows 8 and 9 beside it.
					greska11 = niz[0];
					greska22 = niz[1];
				}

			}


		// The right answer goes to slot 0, 1 or 2, and the two wrong ones fill the other slots in
		// order.
		pozGenerisanogResenja = UnityEngine.Random.Range (0, 3);

			if (pozGenerisanogResenja == 0) {
					rez1tekst.text = rezultat.ToString();
					rez2tekst.text = greska11.ToString();
					rez3tekst.text = greska22.ToString();
			}
			else if (pozGenerisanogResenja == 1) {
					rez1tekst.text = greska11.ToString();
					rez2tekst.text = rezultat.ToString();
					rez3tekst.text = greska22.ToString();
			}
			else if (pozGenerisanogResenja == 2) {
					rez1tekst.text = greska11.ToString();
					rez2tekst.text = greska22.ToString();
					rez3tekst.text = rezultat.ToString();
			}
	
			// Counted after the question is built, so the first call sees -1.
			brojklikova++;

	
	}



/// <summary>
/// Sets koefzaoperaciju1 and the operand range for levels 26 to 30 from the operation flags, which
/// it reads again on every call. Many cases pick the operation at random, so questions in a row can
/// mix operations. For any other level, it changes only the flag array.
/// </summary>
void Nivo25Plus()
{
		//---------------------
		int nOduz = PlayerPrefs.GetInt ("oduzimanje");
		int nMnoz = PlayerPrefs.GetInt ("mnozenje");
		int nDelj = PlayerPrefs.GetInt ("deljenje");

		//uvek je +
		dozvoljeneoperacije [0] = true;
		if (nOduz == 1) {
			dozvoljeneoperacije [1] = true;
		} 
		else {
			dozvoljeneoperacije [1] = false;
		}

		if (nMnoz == 1) {
			dozvoljeneoperacije [2] = true;
		} 
		else {
			dozvoljeneoperacije [2] = false;
		}

		if (nDelj == 1) {
			dozvoljeneoperacije [3] = true;
		}
		else {
			dozvoljeneoperacije [3] = false;
		}


		int[] donjagran = new int[] {0, 2, 4, 5, 6, 8, 10, 12} ;
		int[] gornjagran = new int[] {11, 13, 15, 17, 19, 22, 25, 27, 30, 35, 40, 50} ;

		int[] donjagran2 = new int[] {0, 2, 4, 5, 6, 8, 10, 12} ;
		int[] gornjagran2 = new int[] {11, 13, 15, 17, 19, 22, 25, 27, 30, 35, 40} ;

		// These multiplication bounds differ from the ones in Start: factors here come from
		// 6..13.
		int gornjaTmno = 11;
		int gornjaTmnoPart = 13;
		int indeksDonjaZbir = 0;
		int donjaTmno1 = 1;
		int donjaTmno2 = 2;
		int donjaTmnoPart = 6;

		if (nivo == 26) {

			if (nOduz == 0) {
				koefzaoperaciju1 = 1; //SABIRANJE
			} else {
				// Range(1, 3) returns 1 or 2, so addition and subtraction have equal odds; both
				// use 6 to 25.
				koefzaoperaciju1 = UnityEngine.Random.Range (1, 3);

			}

			gornjagranica = gornjagran [6]; //zbir koji je 25
			donjagranica = donjagran [4];	

		}

		if (nivo == 27) {
			if (nMnoz == 0) {
			
				if (nOduz == 0) {
					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [9]; //zbir koji je 35
					donjagranica = donjagran [6];
				} else {
					// Addition or subtraction, both over 5 to 27, unlike the addition over 10 to
					// 35 used when subtraction is off.
					koefzaoperaciju1 = UnityEngine.Random.Range (1, 3);

					gornjagranica = gornjagran2 [7]; //oduzimanje do 27
					donjagranica = donjagran2 [3];

				}
			} else {

				// With multiplication on, this level never picks subtraction: half the time it
				// adds over 10 to 35, and half the time it multiplies factors 6 to 13.
				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [9]; //zbir koji je 35
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			}
		} 
		if (nivo == 28) {

			// With neither multiplication nor division, this level adds over 10 to 40, or mixes
			// addition and subtraction over 5 to 27. Division alone mixes addition and division,
			// and multiplication alone mixes addition and multiplication. With both on, it picks
			// multiplication or division and never subtraction.
			if (nMnoz == 0 && nDelj == 0) {
				if (nOduz == 0) {

					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [10]; //zbir koji je 40
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = UnityEngine.Random.Range (1, 3);

					gornjagranica = gornjagran2 [7]; //oduzimanje do 27
					donjagranica = donjagran2 [3];
				}
			} 
			//ako mnozenja NEMA, a deljenje je
			else if (nMnoz == 0 && nDelj == 1) {
			
				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [9]; //35
					donjagranica = donjagran [6];
				} else {
					// Division draws both operands from 6 to 13, so the dividend is a product up
					// to 169 and the answer is between 6 and 13.
					koefzaoperaciju1 = 4; //deljenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			}
			//ako MNOZENJA i OSTALE NESTO DRUGJE UPALJENO
			else if (nMnoz == 1 && nDelj == 0) {
				randOper = UnityEngine.Random.Range (0, 2);
			

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [9]; //35
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 3; //mnozenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			} else {
				//ako su VSE UPALJENO
				randOper = UnityEngine.Random.Range (0, 2);
			

				if (randOper == 0) {
					koefzaoperaciju1 = 3; //mnozenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 4; //deljenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			}
				
		} 
		// Level 29 makes a two-way pick whenever any extra operation is on, and its addition spans
		// 10 to 50.
		if (nivo == 29) {	

			//KADA NISTA NE MOZE SEM SABIRANJA
			if (nOduz == 0 && nMnoz == 0 && nDelj == 0) {

					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
			} 
			//KADA NE MOZE MNOZENJE I OSTALO
			//ali ne moze ni oduzimanje
			else if (nOduz == 0 && nMnoz == 0 && nDelj == 1) {
			
				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 4; //deljenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				}
			} else if (nOduz == 0 && nMnoz == 1 && nDelj == 0) {
			
				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			} else if (nOduz == 1 && nMnoz == 0 && nDelj == 0) {

				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //oduzimanje do 27
					donjagranica = donjagran2 [3];
				}
			} else if (nOduz == 1 && nMnoz == 1 && nDelj == 0) {

				randOper = UnityEngine.Random.Range (0, 2); //0 i 1

				if (randOper == 0) {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //bez 27
					donjagranica = donjagran2 [3];
				}
			} else if (nOduz == 0 && nMnoz == 1 && nDelj == 1) {

				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 4; //deljeno
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			} else {
				//ako su VSE UPALJENO

				randOper = UnityEngine.Random.Range (0, 2); //0 i 1

				// Reached when subtraction and division are both on, whatever the multiplication
				// flag says: the pick is division or subtraction, never addition or
				// multiplication.
				if (randOper == 0) {
					koefzaoperaciju1 = 4; //deljeno
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //bez 27
					donjagranica = donjagran2 [3];
				}

			}
		}
				
		// Level 30 works like level 29, but mixes three operations when two extras are on. All
		// four operations, each with odds of 1 in 4, come up only when every flag is on.
		if (nivo == 30) {	

			//KADA NISTA NE MOZE SEM SABIRANJA
			if (nOduz == 0 && nMnoz == 0 && nDelj == 0) {

					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
			} 
			//KADA NE MOZE MNOZENJE I OSTALO
			//ali ne moze ni oduzimanje
			else if (nOduz == 0 && nMnoz == 0 && nDelj == 1) {

				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 4; //deljenje
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				}
			} else if (nOduz == 0 && nMnoz == 1 && nDelj == 0) {

				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
			} else if (nOduz == 1 && nMnoz == 0 && nDelj == 0) {

				randOper = UnityEngine.Random.Range (0, 2);

				if (randOper == 0) {
					koefzaoperaciju1 = 1; //saberi
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				} else {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //oduzimanje do 27
					donjagranica = donjagran2 [3];
				}
			} else if (nOduz == 1 && nMnoz == 1 && nDelj == 0) {

				randOper = UnityEngine.Random.Range (0, 3); //0 i 1 i 2

				if (randOper == 0) {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} else if (randOper == 1) {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //bez 27
					donjagranica = donjagran2 [3];
				}
				else {
					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				}

			} else if (nOduz == 0 && nMnoz == 1 && nDelj == 1) {

				randOper = UnityEngine.Random.Range (0, 3);

				if (randOper == 0) {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				} 
				else if (randOper == 1) {
					koefzaoperaciju1 = 4; //deljeno
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
				else {
						koefzaoperaciju1 = 1; //sabiranje
						gornjagranica = gornjagran [11]; //50
						donjagranica = donjagran [6];
					}
			} else if (nOduz == 1 && nMnoz == 0 && nDelj == 1) {

				randOper = UnityEngine.Random.Range (0, 3); //0 i 1 i 2

				if (randOper == 0) {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //bez 27
					donjagranica = donjagran2 [3];
				} 
				else if (randOper == 1) {
					koefzaoperaciju1 = 4; //deljeno
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
				else {
						koefzaoperaciju1 = 1; //sabiranje
						gornjagranica = gornjagran [11]; //50
						donjagranica = donjagran [6];
					}
			}
			else {
				//ako su VSE UPALJENO

				randOper = UnityEngine.Random.Range (0, 4); //0 i 1 i 2 i 3

				if (randOper == 0) {
						koefzaoperaciju1 = 4; //deljeno
						gornjagranica = gornjaTmnoPart; //bez 13
						donjagranica = donjaTmnoPart; //bez 6

				} 
				else if (randOper == 1) {
					koefzaoperaciju1 = 3; //puta
					gornjagranica = gornjaTmnoPart; //bez 13
					donjagranica = donjaTmnoPart; //bez 6
				}
				else if (randOper == 2){
					koefzaoperaciju1 = 1; //sabiranje
					gornjagranica = gornjagran [11]; //50
					donjagranica = donjagran [6];
				}
				else {
					koefzaoperaciju1 = 2; //oduzmi
					gornjagranica = gornjagran2 [7]; //bez 27
					donjagranica = donjagran2 [3];
				}

			}
		
		}

		
		



	
}



/// <summary>
/// Stars come from the final score: strictly above SkorZa3 gives three, above SkorZa2 gives two,
/// and anything else gives one. For level 3, which needs 12 in the band below 11, 121 or more is
/// three stars and 97 to 120 is two. SendMessage calls the named method on the win panel's
/// components.
/// </summary>
void ZaZvezdice()
{
	if(skor>SkorZa3)
	{
		YouWon.SendMessage("TriZvezdice");
	}
	else if(skor>SkorZa2)
	{
		YouWon.SendMessage("DveZvezdice");
	}
	else 
	{
		YouWon.SendMessage("JednaZvezdica");
	}
}

/// <summary>
/// Unity calls this when the app is paused or resumed. On pause, it freezes the game and shows the
/// pause panel unless a result, pause or quit panel is already up; resuming changes nothing here.
/// </summary>
void OnApplicationPause(bool pauza)
{
	if (pauza && !YouLost.activeSelf && !YouWon.activeSelf && !HolderPauza.activeSelf && !HolderQuit.activeSelf) 
	{
		Time.timeScale=0;
		HolderPauza.SetActive(true);
	}
}

}
