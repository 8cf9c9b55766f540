/*
 * Runs the level-won screen: it unlocks the next level, records the star rating, animates the
 * stars and handles the buttons. Provera runs at Start and again from each rating method. It reads
 * the difficulty "tezina" and that difficulty's level to build the star key and to raise the
 * unlock count. A rating method stores the stars, freezes time and starts a coroutine that plays
 * the star animations and then refreezes time. Clicks in Update unfreeze time, may post the level
 * through Postovanje, and load a scene. Native methods of the Android activity are called by name.
 */
using UnityEngine;
using System.Collections;

public class YouWon : MonoBehaviour {
    //DUGMICI
    public Transform DugmeNextLevel;
    public Transform DugmeRestart;
    public Transform DugmeMenu;
    /// <summary>
    /// This button is a GameObject, unlike the others, and Provera activates it on every call.
    /// </summary>
    public GameObject DugmeFacebook;

    //ZVEZDICE
    public GameObject PrvaZvezdica ;
    public GameObject DrugaZvezdica ;
    public GameObject TrecaZvezdica ;
    /// <summary>
    /// Each sound plays when its star's animation has finished.
    /// </summary>
    public AudioSource ZvukZaZvezdicu1;
    public AudioSource ZvukZaZvezdicu2;
    public AudioSource ZvukZaZvezdicu3;
    /// <summary>
    /// Set once the player posts through DugmeFacebook while logged in; Postovanje then skips the
    /// automatic post.
    /// </summary>
    bool postovao = false;
    bool ZvezdiceSePrikazuju = false;
    //Vec postignuto i trenutni level
    string zazvezdice =string.Empty ;
    /// <summary>
    /// Holds the level just won, read in Provera. It stays 1, and zazvezdice stays empty, when
    /// tezina is not 1, 2 or 3.
    /// </summary>
    int nivozaface = 1;

	// Use this for initialization
	void Start () 
    {
        // Provera runs again from each rating method. With level 4 and omogucen1 at 4, Start
        // stores 5, and the later call finds 4 + 1 not above 5, so nothing changes.
        Provera();
	}
    //Omogucavanje novog nivoa
    void Provera()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset difficulty matches no
        // branch.
        int tezinapromenljija = PlayerPrefs.GetInt("tezina");
        int omogucenpromenljiva = 1 ;
        if (tezinapromenljija == 1)
        {
            omogucenpromenljiva =  PlayerPrefs.GetInt("omogucen1");
            nivozaface =  PlayerPrefs.GetInt("nivo1");
            // The star key joins the difficulty and the level: difficulty 1 and level 7 give
            // "zvezdica17".
            zazvezdice = "zvezdica1" +nivozaface;
            // Raises the unlocked count by one only when it does not already reach the next level:
            // level 4 with omogucen1 at 4 stores 5, while omogucen1 at 6 stays unchanged.
            if (nivozaface + 1 > omogucenpromenljiva)
            {
                omogucenpromenljiva += 1;
                PlayerPrefs.SetInt("omogucen1", omogucenpromenljiva);
            }
        }
        else if (tezinapromenljija == 2)
        {
            omogucenpromenljiva = PlayerPrefs.GetInt("omogucen2");
            nivozaface = PlayerPrefs.GetInt("nivo2");
            zazvezdice = "zvezdica2" +nivozaface;
            if (nivozaface + 1 > omogucenpromenljiva)
            {
                omogucenpromenljiva += 1;
                PlayerPrefs.SetInt("omogucen2", omogucenpromenljiva);
            }
        }
        else if (tezinapromenljija == 3)
        {
            omogucenpromenljiva = PlayerPrefs.GetInt("omogucen3");
            nivozaface = PlayerPrefs.GetInt("nivo3");
            zazvezdice = "zvezdica3" + nivozaface;
            if (nivozaface + 1 > omogucenpromenljiva)
            {
                omogucenpromenljiva += 1;
                PlayerPrefs.SetInt("omogucen3", omogucenpromenljiva);
            }
        }
        // Tostuj is called on every Provera, so the native toast shows again after each rating
        // call.
        DugmeFacebook.SetActive(true);

        Tostuj();
    }
    //Postovanje
    void Postovanje()
    {
        //DOgadja se kad je igrac logovan
        if (PlayerPrefs.GetInt("facebook") == 1)
        {
            //DOgadja se kad je presao nivo 1,3,5,10,20 ili 30
            if (!postovao)
                if (nivozaface == 1 || nivozaface == 3 || nivozaface == 5 || nivozaface == 10 || nivozaface == 20 || nivozaface == 30)
                {
                    NeTostuj(); //Da se ukloni toast, i da se ne pojavljuje opet nego samo Postuj na Face se pojavljuje.
                    // PostujNaFace also checks a stored flag for each level, so each milestone
                    // posts at most once across sessions.
                    PostujNaFace();
                }
        }
    }

    void Update()
    {
        // Update and mouse input keep running while timeScale is 0, so the buttons work on the
        // frozen screen.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray,out hit))
            {
            
                if (hit.transform == DugmeNextLevel.transform)
                {
                    // The level is read again from PlayerPrefs here instead of taken from
                    // nivozaface. An unknown difficulty leaves it at 1, so it becomes 2 and is not
                    // saved.
                    int tezinapromenljija = PlayerPrefs.GetInt("tezina");
                    int nivoPromenljiva = 1;
                    if (tezinapromenljija == 1)
                    {
                        nivoPromenljiva = PlayerPrefs.GetInt("nivo1");

                    }
                    else if (tezinapromenljija == 2)
                    {
                        nivoPromenljiva = PlayerPrefs.GetInt("nivo2");
                    }
                    else if (tezinapromenljija == 3)
                    {
                        nivoPromenljiva = PlayerPrefs.GetInt("nivo3");
                    }
                    nivoPromenljiva += 1;
                    // Levels run up to 30. Winning level 29 saves 30 and reloads the scene;
                    // winning level 30 gives 31, which is not saved and leads to scene 0.
                    if (nivoPromenljiva < 31)
                    {

                        if (tezinapromenljija == 1)
                        {
                            PlayerPrefs.SetInt("nivo1", nivoPromenljiva);
                        }
                        else if (tezinapromenljija == 2)
                        {
                            PlayerPrefs.SetInt("nivo2", nivoPromenljiva);
                        }
                        else if (tezinapromenljija == 3)
                        {
                            PlayerPrefs.SetInt("nivo3", nivoPromenljiva);
                        }

                    }
                    // The star coroutines leave timeScale at 0. It must be 1 before loading, or
                    // the next scene starts frozen.
                    Time.timeScale = 1.0f;
                    if (nivoPromenljiva < 31)
                    {
                        // Postovanje reads nivozaface, the level just won, not the incremented
                        // value.
                        Postovanje();
                        Application.LoadLevel(Application.loadedLevel);
                    }
                    else
                    {
                        //Dobijamo specijalne grafike.
                        PlayerPrefs.SetInt("izdruge", 1);
                        PlayerPrefs.SetInt("izdruge2", 1);
                        Application.LoadLevel(0);
                    }
                    
                }
                else if (hit.transform == DugmeMenu.transform)
                {
                    // Going to the menu also sets both izdruge flags, as finishing level 30 does.
                    Time.timeScale = 1.0f;
                    //Dobijamo specijalne grafike.
                    PlayerPrefs.SetInt("izdruge", 1);
                    PlayerPrefs.SetInt("izdruge2", 1);
                    Postovanje();
                    Application.LoadLevel(0);
                }
                else if (hit.transform == DugmeRestart.transform)
                {
                    // Restart reloads the same scene without changing the stored level.
                    Time.timeScale = 1.0f;
                    Postovanje();
                    Application.LoadLevel(Application.loadedLevel);
                }
                else if(hit.transform == DugmeFacebook.transform)
                { 
                    // When "facebook" is not 1, Postuj(0) is sent instead of the level; only a
                    // logged-in post sets postovao.
                    if (PlayerPrefs.GetInt("facebook" ) != 1 )
                        Postuj(0);
                    else
                    {
                       Postuj(nivozaface);
                        postovao = true;
                    }
                }
            }
        }
    }
    void PostujNaFace()
    {
        // Each milestone has its own postovaoN flag, which is set before Postuj, so the same level
        // never posts automatically twice. Other levels do nothing here.
        if (nivozaface == 1)
        {
            if (PlayerPrefs.GetInt("postovao1") != 1)
            {
                PlayerPrefs.SetInt("postovao1", 1);
                Postuj(1);
            }
        }
        else if (nivozaface == 3)
        {
            if (PlayerPrefs.GetInt("postovao3") != 1)
            {
                PlayerPrefs.SetInt("postovao3", 1);
                Postuj(3);
            }
        }
        else if (nivozaface == 5)
        {
            if (PlayerPrefs.GetInt("postovao5") != 1)
            {
                PlayerPrefs.SetInt("postovao5", 1);
                Postuj(5);
            }
        }
        else if (nivozaface == 10)
        {
            if (PlayerPrefs.GetInt("postovao10") != 1)
            {
                PlayerPrefs.SetInt("postovao10", 1);
                Postuj(10);
            }
        }
        else if (nivozaface == 20)
        {
            if (PlayerPrefs.GetInt("postovao20") != 1)
            {
                PlayerPrefs.SetInt("postovao20", 1);
                Postuj(20);
            }
        }
        else if (nivozaface == 30)
        {
            if (PlayerPrefs.GetInt("postovao30") != 1)
            {
                PlayerPrefs.SetInt("postovao30", 1);
                Postuj(30);
            }
        }
       
    }
    void Deaktiviraj()
    {
        // Hides every star before a sequence and freezes game time behind the result screen.
        PrvaZvezdica.SetActive(false);
        DrugaZvezdica.SetActive(false);
        TrecaZvezdica.SetActive(false);
        Time.timeScale = 0;
    }
    IEnumerator Tri()
    {
        // WaitForSeconds counts scaled time, so timeScale must be 1 here; otherwise the coroutine
        // would never resume after Deaktiviraj.
        Time.timeScale = 1;
        PrvaZvezdica.SetActive(true);
        PrvaZvezdica.GetComponent<Animation>().Play("zvezdica1");
        // Waits the length of the star's default Animation clip before its sound plays and its
        // first child appears.
        yield return new WaitForSeconds(PrvaZvezdica.GetComponent<Animation>().clip.length);
        ZvukZaZvezdicu1.Play();
        PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        DrugaZvezdica.SetActive(true);
        DrugaZvezdica.GetComponent<Animation>().Play("zvezdica2");
        yield return new WaitForSeconds(DrugaZvezdica.GetComponent<Animation>().clip.length);
        ZvukZaZvezdicu2.Play();
        DrugaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        TrecaZvezdica.SetActive(true);
        TrecaZvezdica.GetComponent<Animation>().Play("zvezdica3");
        yield return new WaitForSeconds(TrecaZvezdica.GetComponent<Animation>().clip.length);
        ZvukZaZvezdicu3.Play();
        TrecaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        // Reklame2 runs once the last star has appeared, before the 1.2-second hold.
        Reklame2();
        
        yield return new WaitForSeconds(1.2f);
        PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        DrugaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        TrecaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        // Hides the star children again and refreezes time, so the sequence ends paused.
        Time.timeScale = 0;
    }
    IEnumerator Dve()
    {

        Time.timeScale = 1;
            PrvaZvezdica.SetActive(true);
            PrvaZvezdica.GetComponent<Animation>().Play("zvezdica1");
            yield return new WaitForSeconds(PrvaZvezdica.GetComponent<Animation>().clip.length);
            ZvukZaZvezdicu1.Play();
            PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        DrugaZvezdica.SetActive(true);
        DrugaZvezdica.GetComponent<Animation>().Play("zvezdica2");
        yield return new WaitForSeconds(DrugaZvezdica.GetComponent<Animation>().clip.length);
        ZvukZaZvezdicu2.Play();
        DrugaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        Reklame2();
        yield return new WaitForSeconds(1.2f);
        PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        DrugaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        Time.timeScale = 0;

    }
    IEnumerator Jedna()
    {
        Time.timeScale = 1;
        PrvaZvezdica.SetActive(true);
        PrvaZvezdica.GetComponent<Animation>().Play("zvezdica1");
        yield return new WaitForSeconds(PrvaZvezdica.GetComponent<Animation>().clip.length);
        ZvukZaZvezdicu1.Play();
        PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(true);
        Reklame2();
        yield return new WaitForSeconds(1.2f);
        PrvaZvezdica.transform.GetChild(0).gameObject.SetActive(false);
        Time.timeScale = 0;
    }
    public void TriZvezdice()
    {
        Provera();
        // Three stars always overwrite the stored value, since no higher rating exists.
        PlayerPrefs.SetInt(zazvezdice, 3);
        Deaktiviraj();
         StartCoroutine( Tri());
    }
    public void DveZvezdice()
    {
        Provera();
        // Keeps the best rating: a stored 3 stays 3, while a stored 1 or a missing key becomes 2.
        if (!PlayerPrefs.HasKey(zazvezdice) )
        {
            PlayerPrefs.SetInt(zazvezdice, 2);
        }
        else
        {
            int pomocnapromenljiva = PlayerPrefs.GetInt(zazvezdice);
            if (pomocnapromenljiva < 2)
            {
                PlayerPrefs.SetInt(zazvezdice, 2);
            }
        }
        Deaktiviraj();
        StartCoroutine(Dve());
    }
    public void JednaZvezdica()
    {
        Provera();
        // The same rule applies to one star: only a missing key or a stored 0 becomes 1.
        if (!PlayerPrefs.HasKey(zazvezdice) )
        {
            PlayerPrefs.SetInt(zazvezdice, 1);
        }
        else
        {
            int pomocnapromenljiva = PlayerPrefs.GetInt(zazvezdice);
            if (pomocnapromenljiva < 1)
            {
                PlayerPrefs.SetInt(zazvezdice, 1);
            }
        }
        Deaktiviraj();
        StartCoroutine(Jedna());
    }
    public void Nijedna()
    {
       Provera();
       // Zero stars only creates the key. There is no star animation, and time is not frozen here.
       if (!PlayerPrefs.HasKey(zazvezdice) )
       {
           PlayerPrefs.SetInt(zazvezdice, 0);
        }
    }
    /// <summary>
    /// The dalijelogovan argument is not read; any call marks the player as logged in.
    /// </summary>
    public void Logovan(string dalijelogovan)
    {
        PlayerPrefs.SetInt("facebook", 1);
    }


     //METODE ZA POZOVI MI SORRI KAKO PORUKA NA ANDROID
    void Reklame2()
    {
        // Each native call gets the current Android activity from UnityPlayer and calls a Java
        // method by name. The using blocks release the JNI references.
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {                              
                currentActivity.Call("Chartboost");
            }
        }
    }

    void Postuj(int nivo)
    {
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {                              
                // Passes the level to the native method; 0 is sent when the player is not logged
                // in.
                currentActivity.Call("Face", nivo );
            }
        }
    }
    void NeTostuj()
    {
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("NeTostuj");
            }
        }
    }
    void Tostuj()
    {
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {                              
                currentActivity.Call("Tostuj");
            }
        }
    }
    //---------------------------------------------------------------
}
