using UnityEngine;

public class UkljuciPartikleKadUdjeUscenu : MonoBehaviour
{
	public GameObject vrtlog;
	private bool vanscene = true;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flag makes vrtlog switch once per crossing of y = 11. At exactly 11, nothing
		// changes.
		if(vanscene)
		{
			if(transform.position.y < 11f)
			{
				vanscene = false;
				vrtlog.SetActive(true);
			}
		}
		if(!vanscene)
		{
			if(transform.position.y > 11f)
			{
				vanscene = true;
				vrtlog.SetActive(false);
			}
		}
	
	}
}
