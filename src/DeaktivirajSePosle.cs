/*
 * Each time the object is enabled, it waits 1.5 seconds, then deactivates itself.
 */
using System.Collections;
using UnityEngine;

public class DeaktivirajSePosle : MonoBehaviour
{
	void OnEnable() 
	{
		StartCoroutine (CekajIDeaktivirajSe());
	}

	private IEnumerator CekajIDeaktivirajSe()
	{
		yield return new WaitForSeconds (1.5f);
		this.gameObject.SetActive (false);
	}

	void Update () {
	
	}
}
