using UnityEngine;

public class ZaGameServices : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Sets the flag only when the key is absent, so any existing value, including 0, is kept.
		if(!PlayerPrefs.HasKey("ggservices"))
		{
			PlayerPrefs.SetInt("ggservices", 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
