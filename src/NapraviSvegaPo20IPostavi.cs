/*
 * Fills object pools at start. In each of 35 rounds it instantiates one copy of every prefab in
 * the three arrays and parents it under the holder with the same index, so each holder array must
 * be at least as long as its prefab array. With 4 Slatkisi prefabs, each of their holders gets 35
 * copies, 140 in all. Once every copy exists it sends ZavrsioInst to primalacporuke.
 */
using UnityEngine;

public class NapraviSvegaPo20IPostavi : MonoBehaviour {
	public GameObject[] Slatkisi;
    public GameObject[] Specijalke;
    public GameObject[] Stvorenja;
	private GameObject pomocni;
    public Transform[] HolderiZaSlatkise;
    public Transform[] HolderiZaSpecijalke;
    public Transform[] HolderiZaStvorenja;
    public GameObject primalacporuke;
	
	// Use this for initialization
	void Start () {
        for (int j = 0; j < 35; j++)
        {

            for (int i = 0; i < Slatkisi.Length; i++)
            {
                pomocni = Instantiate(Slatkisi[i]) as GameObject;
                pomocni.transform.parent = HolderiZaSlatkise[i].transform;
            }


            for (int i = 0; i < Specijalke.Length; i++)
            {
                pomocni = Instantiate(Specijalke[i]) as GameObject;
                pomocni.transform.parent = HolderiZaSpecijalke[i].transform;
            }
            for (int i = 0; i < Stvorenja.Length; i++)
            {
                pomocni = Instantiate(Stvorenja[i]) as GameObject;
                pomocni.transform.parent = HolderiZaStvorenja[i].transform;
            }
        }
        primalacporuke.SendMessage("ZavrsioInst");
	}
	
}
