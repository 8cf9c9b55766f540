/*
 * Spins its object by 5 degrees about z each frame while aktivna is set; Pocni turns it on and
 * Prekini turns it off. The step is per frame, not per second.
 */
using UnityEngine;

public class OkreciSe : MonoBehaviour {
	public float brzina= 5.0f;
	Vector3 rotacija = Vector3.zero;
	private bool aktivna;

	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		if (aktivna) {
						rotacija = (gameObject.transform.rotation.eulerAngles);
						rotacija.z += 5;
						if (rotacija.z > 360)
								rotacija.z = 0;
						gameObject.transform.rotation = Quaternion.Euler(rotacija);
				}
	}
	
	private void Prekini(){
		aktivna = false;
	}
	
	private void Pocni(){
		aktivna = true;
	}
}
