using UnityEngine;

/// <summary>
/// Settings screen: applies a language choice and sets sound volumes.
/// </summary>
public class Jezik : MonoBehaviour {

	public AudioSource pozadinska; 
	public AudioSource zvukzaklik; 
	public GameObject Parser;

	// Use this for initialization
	void Start () {
		
		// izdruge2 is a one-time flag. When it is set, the saved language (English when none is
		// saved) is reapplied, and it is always cleared here.
		if (PlayerPrefs.GetInt ("izdruge2") == 1) {

			PromeniJezik (PlayerPrefs.GetString ("jezik", "local_en"));

			PlayerPrefs.SetInt ("izdruge2", 0);

		} else {
			PlayerPrefs.SetInt ("izdruge2", 0);
		}

	}

	public void PromeniJezik(string pom)
	{
		// The language is saved before Parser is activated, so Parser reads the new value.
		PlayerPrefs.SetString ("jezik", pom);
		PlayerPrefs.Save ();
		Parser.SetActive (true);
	}

	public void UkljuciZvuk(string s)
	{
		pozadinska.volume=1f; 
		PlayerPrefs.SetInt("music",1);

		zvukzaklik.volume=1f; 
		PlayerPrefs.SetInt("zvuk",1);
	}

	public void IskljuciZvuk(string s)
	{
		pozadinska.volume=0f; 
		PlayerPrefs.SetInt("music",0);

		zvukzaklik.volume=0f; 
		PlayerPrefs.SetInt("zvuk",0);
	}



}
