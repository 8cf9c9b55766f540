using UnityEngine;
using System.Collections;

public class SkriptaZaKraj : MonoBehaviour
{
	public GameObject NewHighScoreNotif;
	public TextMesh[] tekstoviZaHighscore;
	public Transform DugmeQuit;
	public Transform DugmeRestart;
	public Transform DugmeShareOnFB;
	public Transform DugmeGoogleLeaderboard;
	public GameObject DugmeZaColiderBlock;
	public GameObject googleDijalog;

	bool dozvoljenokliktanjenaFB = true;

	#if UNITY_IPHONE
	IPhoneObject JÖ;
	#endif

	void Start()
	{
		DugmeZaColiderBlock.SetActive (true);
		GameObject.Find ("GooglovBanner").gameObject.SendMessage ("Prikazi");
		StartCoroutine(Cekaj5SeekundiPaPustiVideo ());
	}

	public void pustiInterstitialAd()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("podigniOglas", "gameoverinterstitial");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("ShowInterstitial");
		#endif
	}

	IEnumerator Cekaj5SeekundiPaPustiVideo()
	{
		if (Glavna.ostvarenhighscore)
		{
			NoviHighScore ();
		}
		yield return new WaitForSeconds (3);
		pustiInterstitialAd ();
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp (0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit))
			{
				if (hit.transform == DugmeQuit.transform)
				{
					Glavna.booleanUIgriJe = true;
					Glavna.nijepauza = true;
					Application.LoadLevel (0);
				}
				else 
				if (hit.transform == DugmeRestart.transform)
				{
					Glavna.booleanUIgriJe = true;
					Glavna.nijepauza = true;
					Application.LoadLevel (1);
				}
				else 
				if (hit.transform == DugmeShareOnFB.transform && dozvoljenokliktanjenaFB)
				{
					dozvoljenokliktanjenaFB = false;
					StartCoroutine (Cekaj3PaDozvoliKliktanje());
					ShareNaFB ();
				}
				else 
				if (hit.transform == DugmeGoogleLeaderboard.transform)
				{
					if (PlayerPrefs.GetInt ("logovannagoogle", 0) == 1)
					{
						object[] rezultat = new object[2];
						rezultat[0] = PlayerPrefs.GetInt ("mode").ToString();
						rezultat[1] = PlayerPrefs.GetInt ("highscore"+PlayerPrefs.GetInt ("mode")).ToString();
						GameObject.Find ("Komunikacija").SendMessage ("PosaljiSkor");
					}
					else
						googleDijalog.SetActive (true);
				}
			}
		}
	}

	IEnumerator Cekaj3PaDozvoliKliktanje()
	{
		yield return new WaitForSeconds (2);
		dozvoljenokliktanjenaFB = true;
	}

	void ShareNaFB()
	{
		int score = PlayerPrefs.GetInt ("trenutniskor");

		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call ("ShareujNaface",score);	
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject ();
		JÖ.Call ("ShareujNaface", score);
		#endif
	}

	void NoviHighScore()
	{
		pustiZvukZaNoviHighScore();
		StartCoroutine (PrikaziNotifikazijuZaHighScore ());
	}

	public void pustiZvukZaNoviHighScore()
	{
		GameObject.Find ("HolderZaZvuke").gameObject.SendMessage ("PustiEfekatNoviHighScore");
	}

	IEnumerator PrikaziNotifikazijuZaHighScore()
	{
		Debug.Log ("aaaaaaaaaaaaaaaaaaaaaaa usao u funkciju");
		tekstoviZaHighscore [0].text = PlayerPrefs.GetInt ("highscore" + PlayerPrefs.GetInt ("mode")).ToString ();
		tekstoviZaHighscore [1].text = tekstoviZaHighscore [0].text;
		NewHighScoreNotif.SetActive (true);
		yield return new WaitForSeconds (4);
		NewHighScoreNotif.SetActive (false);
	}
}
