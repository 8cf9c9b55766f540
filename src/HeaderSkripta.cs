/*
 * Drives the in-game header and pause menu by ray-testing left clicks against its buttons. Pausing
 * sets Time.timeScale to 0 and shows the menu and banner. Resume or X restore scale 1 and set
 * Glavna.nijepauza. Home and Restart reset the scale before loading a scene. Settings swaps the
 * menu for the settings holder while the game stays frozen. GooglovBanner and HolderZaZvuke are
 * found by name on each use, and the result is used directly.
 */
using UnityEngine;

public class HeaderSkripta : MonoBehaviour {
    public Transform DugmeResume;
    public Transform DugmeIksic;
    public Transform DugmeHome;
    public Transform DugmeRestart;
    public Transform DugmeSettings;
    public GameObject HolderSettings;
    public GameObject KruzicZaSound;
    public GameObject KruzicZaEffects;
    public GameObject HolderQuit;
    public GameObject pauza;
    public GameObject pauseMenu;
    public TextMesh brojZivota;
    public TextMesh brojPoena;

    /// <summary>
    /// Public entry to the paused state; clicking the pause button runs the same steps plus a click
    /// sound.
    /// </summary>
    public void PodigniPauzu()
    {
        Time.timeScale = 0;
        pauseMenu.SetActive(true);
        GameObject.Find("GooglovBanner").gameObject.SendMessage("Prikazi");

    }
    /// <summary>
    /// Runs each time the header is enabled, resetting the shown lives to 5 and points to 0.
    /// </summary>
    void OnEnable()
    {
        brojZivota.text = "5";
        brojPoena.text = "0";
    }
    void Update () {
        // Update keeps running while Time.timeScale is 0, so the menu still answers clicks during
        // a pause.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == DugmeResume.transform || hit.transform == DugmeIksic.transform)
                {
                    GameObject.Find("GooglovBanner").gameObject.SendMessage("Skloni");
                    GameObject.Find("HolderZaZvuke").gameObject.SendMessage("PustiEfekatKlik");
                    Time.timeScale = 1;
                    Glavna.nijepauza = true;
                    pauseMenu.SetActive(false);
                   
                }
              

                else if (hit.transform == DugmeHome.transform)
                {
                    GameObject.Find("HolderZaZvuke").gameObject.SendMessage("PustiEfekatKlik");
                    // Time.timeScale is global and carries into the loaded scene, so it is set to
                    // 1 first or the new scene would start frozen.
                    Time.timeScale = 1;
                    Application.LoadLevel(0);
                    
                }
            
                else if (hit.transform == DugmeSettings.transform)
                {
                    GameObject.Find("HolderZaZvuke").gameObject.SendMessage("PustiEfekatKlik");
                    pauseMenu.SetActive(false);
                    HolderSettings.SetActive(true);
                    KruzicZaSound.SetActive(true);
                    KruzicZaEffects.SetActive(true);
                }
                else if (hit.transform == pauza.transform)
                {
                    GameObject.Find("GooglovBanner").gameObject.SendMessage("Prikazi");
                    GameObject.Find("HolderZaZvuke").gameObject.SendMessage("PustiEfekatKlik");
                    Time.timeScale = 0;
                    pauseMenu.SetActive(true);

                }
                else if (hit.transform == DugmeRestart.transform)
                {
                     GameObject.Find("HolderZaZvuke").gameObject.SendMessage("PustiEfekatKlik");
                     Time.timeScale = 1;
                     Application.LoadLevel(Application.loadedLevel);
                }

            }
			// Nested in the mouse-press block, so this runs only in a frame that also saw a
			// left-button press, and it is skipped while the quit holder is active.
			if(Input.GetKeyDown(KeyCode.Escape) && !HolderQuit.activeSelf){
                GameObject.Find("GooglovBanner").gameObject.SendMessage("Skloni");
				Time.timeScale = 1;
				gameObject.SetActive(false);
			}
		}
	}
}
