/*
 * Freezes game time when the lost screen starts, then on each click raycasts against two button
 * transforms to return to scene 0 or to reload the current scene.
 */
using UnityEngine;

public class YouLost : MonoBehaviour
{
	public Transform DugmeMenu;
	public Transform DugmeRestart;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 0;
		Reklame2();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if(hit.transform == DugmeMenu.transform)
				{
					// Time scale carries over into the loaded scene, so it is reset to 1 before
					// loading.
					Time.timeScale = 1;
					PlayerPrefs.SetInt("izdruge", 1);
					Application.LoadLevel(0);
				}
				else if(hit.transform == DugmeRestart.transform)
				{
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}
	}

	private void Reklame2()
	{
	}
}
