/*
 * Places two arrow objects 2.5 world units inside the left and right screen edges at start, then
 * shows or hides both together according to the static flag Glavna.naStrelice, which
 * ProveriStrelice can reapply later.
 */
using UnityEngine;

public class StreliceLevoDesno : MonoBehaviour
{
	// Use this for initialization
	public GameObject StrelicaLevo;
	public GameObject StrelicaDesno;
	void Start ()
	{
		// The screen corners converted at depth 0 give the world x of the right and left edges;
		// only x is used.
		float wwright = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)).x;
		float wwleft = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
		
		StrelicaLevo.transform.position = new Vector3(wwleft + 2.5f, StrelicaLevo.transform.position.y, StrelicaLevo.transform.position.z);
		StrelicaDesno.transform.position = new Vector3(wwright - 2.5f, StrelicaDesno.transform.position.y, StrelicaDesno.transform.position.z);
		ProveriStrelice();
	}
	
	public void ProveriStrelice()
	{
		if(Glavna.naStrelice)
		{
			StrelicaLevo.SetActive(true);
			StrelicaDesno.SetActive(true);
		}
		else
		{
			StrelicaLevo.SetActive(false);
			StrelicaDesno.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
