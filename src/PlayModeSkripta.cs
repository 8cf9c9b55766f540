/*
 * Mode picker that stores a lives count in the PlayerPrefs key "mode" (5, 3 or 1 for the three
 * buttons) and then loads scene index 1 through the UpadniUGamePlay coroutine. Clicks act on mouse
 * release and are tested by ray. Escape or the gasi button return to the PrviEkran object and the
 * main background.
 */
using UnityEngine;
using System.Collections;

public class PlayModeSkripta : MonoBehaviour {
	public Transform reincarnationMode;
	public Transform halooweenMode;
	public Transform atheistMode;
	public Transform gasi;
    public GameObject loader;
    public GameObject podholder;
	public GameObject GlavnaPozadina;
    public GameObject PrviEkran;
	public GameObject ugasiX;
    public GameObject PozadinaPlayModa;
    public GameObject PozadinaIII;
	
	private bool pritiso;
	
	private int indeksHowTotable;
	
	
	void OnStart () {
		GlavnaPozadina.SetActive(false);
	}
	
	void OnEnable(){
		GlavnaPozadina.SetActive(false);
        PozadinaPlayModa.SetActive(true);
		// Escape during the wait below closes this screen and stops the load, so the picker
		// comes back as it was.
        podholder.SetActive(true);
        loader.SetActive(false);
        PozadinaIII.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			izadjiIzPlayMode();
			
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritiso = true;
		}

		
		if (Input.GetMouseButtonUp(0) && pritiso) 
		{
			pritiso = false;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform == gasi.transform)
				{
                    izadjiIzPlayMode();
					
				}
				
		        if(hit.transform == reincarnationMode.transform)
				{
					PlayerPrefs.SetInt("mode", 5);
					PozadinaPlayModa.SetActive(false);
					StartCoroutine(UpadniUGamePlay());
				}
				
		        else if(hit.transform == halooweenMode.transform)
				{
					PlayerPrefs.SetInt("mode", 3);
					PozadinaPlayModa.SetActive(false);
					StartCoroutine(UpadniUGamePlay());
				}
					
		        else if(hit.transform == atheistMode.transform)
				{
					PlayerPrefs.SetInt("mode", 1);
					PozadinaPlayModa.SetActive(false);
					StartCoroutine(UpadniUGamePlay());
				}
				
			}
			
		}
	}
	
	void Reklame(){
	}
	
	void Reklame3(){
	}
	
	void MoreApps(){
	}
	
	
	void izadjiIzPlayMode(){
		GlavnaPozadina.SetActive(true);
        PrviEkran.SetActive(true);
        gameObject.SetActive(false);
	}
	
	/// <summary>
	/// On the first entry, while brojulaza is still 0, the loader shows for 3 seconds and only then
	/// is 1 stored, so a load cut short by Escape shows the loader again next time. Later entries
	/// show PozadinaIII instead.
	/// </summary>
	IEnumerator UpadniUGamePlay(){
		
        podholder.SetActive(false);
		
		if(PlayerPrefs.GetInt("brojulaza", 0) == 0)
		
		{
			loader.SetActive(true);
            yield return new WaitForSeconds(3);
            PlayerPrefs.SetInt("brojulaza", 1);
			
		}
		else
		{
			PozadinaIII.SetActive(true);
			// A zero wait still suspends the coroutine, which resumes on a later frame.
			yield return new WaitForSeconds(0);

		}
		
		// Deactivating here stops the coroutine at its next yield, but the rest of this run still
		// executes, so LoadLevel(1) is reached.
		gameObject.SetActive(false);
        
		Application.LoadLevel(1);      
	}

}
