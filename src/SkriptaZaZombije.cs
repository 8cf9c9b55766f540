/*
 * Builds the wave on Start. It reads the difficulty "tezina" from PlayerPrefs and then the saved
 * level for that difficulty. A fixed table turns the level into three group counts, which size the
 * static zombiji array. Each slot is filled with a random prefab from its group, placed along x
 * and parented under TatkoNaZombiji. Because the groups are spawned in order, obicni take the
 * lowest indices, then drugi, then treci. Kolizija walks this array by index.
 */
using UnityEngine;

public class SkriptaZaZombije : MonoBehaviour {

	public GameObject Zombie1;
	public GameObject Zombie2;
	public GameObject Zombie3;
	public GameObject ZombieA;
	public GameObject ZombieB;
	public GameObject ZombieC;
	public GameObject ZombieD;



	/// <summary>
	/// The array is static, so there is one copy for the whole program, and each Start replaces it.
	/// Index order equals spawn order and x order.
	/// </summary>
	public static GameObject[] zombiji;


	public GameObject TatkoNaZombiji;

	public float pozicija; 
	
	public float razlikapozicija;

	private int koefOperacije = 0;
	private int koefZombija = 0;

	// Use this for initialization
	void Start ()
	{
		// poz keeps 1 when tezina is not 1, 2 or 3. A stored level outside 1..30 matches no branch
		// below, which leaves all counts at 0 and gives an empty array.
		int poz =1;
		
		
		int poz1 = PlayerPrefs.GetInt ("tezina");
		if (poz1 ==1) {
			poz = PlayerPrefs.GetInt("nivo1");
		} else if (poz1 ==2) {
			poz =PlayerPrefs.GetInt("nivo2");
		}else if(poz1 ==3)
		{
			poz =PlayerPrefs.GetInt("nivo3");
		}
		
		
		int obicni =0;
		int drugi =0;
		int treci =0;
		
		
		
		// The level-to-count table: for example, level 12 gives 9 + 1 + 1 = 11 zombies, and level
		// 30 gives 0 + 4 + 4 = 8.
		if (poz ==1) {
			obicni =10;
			drugi =0;
			treci =0;
		}else if (poz == 2){
			obicni =9;
			drugi =1;
			treci =0;
		} else if (poz ==3) {
			obicni =8;
			drugi =2;
			treci =0;
		} else if (poz ==4) {
			obicni =7;
			drugi =1;
			treci =0;
		} else if (poz ==5) {
			obicni =9;
			drugi =2;
			treci =0;
		} else if (poz ==6) {
			obicni =8;
			drugi =1;
			treci =0;
		} else if (poz ==7) {
			obicni =9;
			drugi =1;
			treci =0;
		} else if (poz ==8) {
			obicni =8;
			drugi =3;
			treci =0;
		} else if (poz ==9) {
			obicni =6;
			drugi =3;
			treci =0;
		} else if (poz ==10) {
			obicni =9;
			drugi =3;
			treci =0;
		} else if (poz ==11) {
			obicni =8;
			drugi =1;
			treci =0;
		} else if (poz ==12) {
			obicni =9;
			drugi =1;
			treci =1;
		} else if (poz ==13) {
			obicni =5;
			drugi =1;
			treci =1;
		} else if (poz ==14) {
			obicni =5;
			drugi =2;
			treci =1;
		} else if (poz ==15) {
			obicni =9;
			drugi =1;
			treci =0;
		} else if (poz ==16) {
			obicni =7;
			drugi =3;
			treci =0;
		} else if (poz ==17) {
			obicni =8;
			drugi =2;
			treci =1;
		} else if (poz ==18) {
			obicni =8;
			drugi =3;
			treci =0;
		} else if (poz ==19) {
			obicni =9;
			drugi =2;
			treci =0;
		} else if (poz ==20) {
			obicni =8;
			drugi =2;
			treci =1;
		} else if (poz ==21) {
			obicni =8;
			drugi =1;
			treci =0;
		} else if (poz ==22) {
			obicni =7;
			drugi =2;
			treci =2;
		} else if (poz ==23) {
			obicni =7;
			drugi =3;
			treci =2;
		} else if (poz ==24) {
			obicni =7;
			drugi =3;
			treci =1;
		} else if (poz ==25) {
			obicni =5;
			drugi =2;
			treci =1;
		} else if (poz ==26) {
			obicni =5;
			drugi =3;
			treci =3;
		} else if (poz ==27) {
			obicni =3;
			drugi =3;
			treci =3;
		} else if (poz ==28) {
			obicni =2;
			drugi =3;
			treci =3;
		} else if (poz ==29) {
			obicni =1;
			drugi =3;
			treci =3;
		} else if (poz ==30) {
			obicni =0;
			drugi =4;
			treci =4;
		}
		
		
		
		
		// The array length is exactly the total count, so every index below is filled by one of
		// the three loops.
		zombiji = new GameObject[obicni + drugi + treci];
		
		
		//Generisanje zadatih zombija~tipa
		int s;
		
		for (s = 0; s < obicni; s++)
		{
			// Random.Range with ints excludes the upper bound, so this picks type 1, 2 or 3, which
			// are Zombie1 to Zombie3.
			InstancirajZombija(Random.Range(1,4) ,pozicija + s * razlikapozicija, s);
		}
		for (s = obicni; s < drugi + obicni; s++)
		{
			// Picks type 6 or 7, which are ZombieC or ZombieD. The x positions continue from where
			// the first group stopped.
			InstancirajZombija(Random.Range(6,8) ,pozicija + s * razlikapozicija, s);
		}    
		for (s = drugi + obicni; s < obicni + drugi + treci; s++)
		{
			// Picks type 4 or 5, which are ZombieA or ZombieB. For example, with counts 9, 1, 1,
			// this loop runs only for s = 10, at x = pozicija + 10 * razlikapozicija.
			InstancirajZombija(Random.Range(4,6) ,pozicija + s * razlikapozicija, s);
		}
	
	}
	
	 
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Maps a type number from 1 to 7 onto a prefab and stores the clone at zombiji[rednibroj].
	/// Only x is replaced by promenljiva; the prefab's own y and z are kept.
	/// </summary>
	private void InstancirajZombija(int tipzombija, float promenljiva, int rednibroj)
	{
		switch(tipzombija) {
		case 1:
			zombiji [rednibroj] = Instantiate(Zombie1) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			// Setting the parent keeps the world position just assigned, and any later move of
			// TatkoNaZombiji carries every spawned zombie with it.
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 2:
			zombiji [rednibroj] = Instantiate(Zombie2) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 3:
			zombiji [rednibroj] = Instantiate(Zombie3) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 4:
			zombiji [rednibroj] = Instantiate(ZombieA) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 5:
			zombiji [rednibroj] = Instantiate(ZombieB) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 6:
			zombiji [rednibroj] = Instantiate(ZombieC) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		case 7:
			zombiji [rednibroj] = Instantiate(ZombieD) as GameObject;
			zombiji [rednibroj].transform.position = new Vector3 (promenljiva, zombiji [rednibroj].transform.position.y, zombiji [rednibroj].transform.position.z);
			zombiji [rednibroj].transform.parent = TatkoNaZombiji.transform;
			break;
		}
	}
}
