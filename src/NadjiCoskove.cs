using UnityEngine;

public class NadjiCoskove : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// World x of the screen's top-left corner; the value is not stored anywhere.
		float levoX = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).x;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
