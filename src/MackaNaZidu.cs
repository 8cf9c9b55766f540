/*
 * Repeats a flicker cycle. Update starts MunjeIGromovi while zavrsenciklus is true. The coroutine
 * waits 13 seconds, then one to four times shows child 1 instead of child 0 for 0.2 seconds and
 * swaps back for 0.4 seconds. Finally it sets the flag again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MackaNaZidu : MonoBehaviour 
{
	bool booleansad;

	bool zavrsenciklus = true;
	// Use this for initialization
	void Start () {
		
	}

	void Munje()
	{
	}

	IEnumerator MunjeIGromovi()
	{
		yield return new WaitForSeconds (13);

		// The integer Random.Range excludes its upper bound, so the result is 1 to 4.
		int brojtreptaja = Random.Range (1,5);

		for (int i = 0; i < brojtreptaja; i++) 
		{
			this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (1).gameObject.SetActive (true);

			yield return new WaitForSeconds (0.2f);

			this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);

			yield return new WaitForSeconds (0.4f);
		}

		booleansad = true;
		zavrsenciklus = true;
	}

	// Update is called once per frame
	void Update () {
		if (zavrsenciklus)
		{
			// Cleared before starting so that only one cycle runs at a time.
			zavrsenciklus = false;
			StartCoroutine ("MunjeIGromovi");
		}
	}
}
