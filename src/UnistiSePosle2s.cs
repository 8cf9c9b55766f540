using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistiSePosle2s : MonoBehaviour {
	private Vector3 skala;
	public float vreme_unistenja = 1.2f;
	// Use this for initialization
	void Start () {
		skala = gameObject.transform.localScale;
		StartCoroutine (UnistiSeP ());
	}

	IEnumerator UnistiSeP()
	{
		// WaitForSeconds runs on scaled time, so at timeScale 0 the destroy waits. The default
		// delay is 1.2 s.
		yield return new WaitForSeconds (vreme_unistenja);
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
