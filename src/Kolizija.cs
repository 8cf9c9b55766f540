/*
 * Hides its object once x passes 12. On hitting an object tagged "zombi" while tacno is true, it
 * damages the first living entry of the shared SkriptaZaZombije.zombiji array, then hides itself.
 */
using UnityEngine;

public class Kolizija : MonoBehaviour {

	public Transform TatkoZaZombije;

	public bool tacno = true;
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.position.x > 12.0f) {
						gameObject.SetActive (false);
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "zombi" && tacno) {
			int i = 0;
			while (SkriptaZaZombije.zombiji[i].GetComponent<brainiacprati>().ziv == false){
				i++;
			}
			SkriptaZaZombije.zombiji[i].GetComponent<brainiacprati>().Damage();
			if (SkriptaZaZombije.zombiji[i].GetComponent<brainiacprati>().ziv == false){
				int sledeciindeks = i+1;
			int poslednjiindeks = SkriptaZaZombije.zombiji.Length - 1;
			if ((sledeciindeks <= poslednjiindeks)){
					if (SkriptaZaZombije.zombiji[sledeciindeks].transform.position.x > 8.5f){
					// If that hit killed it, TatkoZaZombije shifts so the next zombie stands at x
					// 8.5 at most; for example, a next zombie at x 10 gives a shift of -1.5.
					TatkoZaZombije.transform.Translate( 8.5f - SkriptaZaZombije.zombiji[sledeciindeks].transform.position.x , 0f, 0f);
					}
				}
			}
				
						gameObject.SetActive (false);
				} 
	}
}
