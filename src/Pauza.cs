/*
 * Ray-tests left clicks against the pause buttons. Resume or X close the panel, Quit hands over to
 * HolderQuit, and the sound, music and more-apps buttons call their handlers. Escape closes the
 * panel too, but not while the quit holder is active.
 */
using UnityEngine;

/// <summary>
/// Pause screen; enabling it freezes the game and every exit path but Quit restores timeScale to 1.
/// </summary>
public class Pauza : MonoBehaviour {
	public Transform DugmeResume;
	public Transform DugmeSoundEffects;
	public Transform DugmeMusic;
	public Transform DugmeQuit;
	public Transform DugmeMoreApps;
    public Transform DugmeIksic;
	public GameObject HolderQuit;
	
	
	void OnEnable(){
		Time.timeScale = 0;
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				// This path leaves Glavna.nijepauza as it is; the Escape path below sets it.
				if(hit.transform == DugmeResume.transform ||  hit.transform == DugmeIksic.transform)
				{
					Time.timeScale = 1;
					gameObject.SetActive(false);
				}
				
				else if (hit.transform == DugmeQuit.transform)
				{
                    HolderQuit.SetActive(true);
                    gameObject.SetActive(false);
				}
				
				else if (hit.transform == DugmeSoundEffects.transform)
				{
					PrekidacZvuk();
				}
				
				else if (hit.transform == DugmeMusic.transform)
				{
					PrekidacMuzika();

				}
				
				
				else if(hit.transform == DugmeMoreApps.transform)
				{
					MoreApps();
				}
			}
		}
		if(Input.GetKeyDown(KeyCode.Escape) && !HolderQuit.activeSelf){
			Time.timeScale = 1;
			Glavna.nijepauza = true;
			gameObject.SetActive(false);
		}
	}
	
	void PrekidacMuzika(){
	}
	
	
	void PrekidacZvuk(){
	}
	void MoreApps(){
	}
}
