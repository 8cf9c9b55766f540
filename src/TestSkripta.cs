using UnityEngine;

/// <summary>
/// Spawns one copy of Zombie1 under TatkoNaZombiji at scene start.
/// </summary>
public class TestSkripta : MonoBehaviour {

    public GameObject Zombie1;
    public GameObject TatkoNaZombiji;

	// Use this for initialization
	void Start () 
    {

        GameObject klonzombija = (GameObject)Instantiate(Zombie1);
        klonzombija.transform.parent = TatkoNaZombiji.transform;
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
