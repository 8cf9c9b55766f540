using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MunjaSkripta : MonoBehaviour 
{
	public GameObject SvetloZaMunju;
	bool booleansad;

	bool zavrsenciklus = true;
	// Use this for initialization
	void Start () {
		
	}

	void Munje()
	{
	}

	/// <summary>
	/// After 30 seconds the light plays its animation, the thunder sound follows one second later,
	/// and the light turns off four seconds after that.
	/// </summary>
	IEnumerator MunjeIGromovi()
	{
		yield return new WaitForSeconds (30);

		SvetloZaMunju.SetActive (true);
		SvetloZaMunju.GetComponent<Animation>().Play();
		yield return new WaitForSeconds (1);
		// Needs an object named HolderZaZvuke in the scene, otherwise Find returns null and this
		// throws.
		GameObject.Find ("HolderZaZvuke").gameObject.SendMessage ("PustiEfekatGrom");

		yield return new WaitForSeconds (4);
		SvetloZaMunju.SetActive (false);
		booleansad = true;
		zavrsenciklus = true;
	}

	// Update is called once per frame
	void Update () {
		// Cleared here and set again only at the end of the coroutine, so cycles never overlap.
		if (zavrsenciklus)
		{
			zavrsenciklus = false;
			StartCoroutine ("MunjeIGromovi");
		}
	}
}
