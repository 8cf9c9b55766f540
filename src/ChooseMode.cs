/*
 * Lets the player pick a lives count of 1, 3 or 5 by clicking one of three 3D buttons with a mouse
 * ray. A press highlights the hit button and remembers what was hit. The release restores every
 * label, and if it lands on the same object it saves the count under the PlayerPrefs key "mode"
 * and loads scene index 1. Escape re-activates the PrviEkran object and hides this one.
 */
using UnityEngine;

public class ChooseMode : MonoBehaviour {

	public Transform Dugme1life;
	public Transform Dugme3lives;
	public Transform Dugme5lives;
    public GameObject PrviEkran;
    
	/// <summary>
	/// Set only by a press seen while this object is active, so a release whose press came earlier
	/// does nothing.
	/// </summary>
	private bool pritiso;
	/// <summary>
	/// Whatever the press ray hit, button or not. It is null when nothing was hit, so a later
	/// release cannot match it.
	/// </summary>
	private Transform pritisnuto;
	public TextMesh life1TextIspred;
	public TextMesh lives3TextIspred;
	public TextMesh lives5TextIspred;
	
	public TextMesh life1TextIza;
	public TextMesh lives3TextIza; 
	public TextMesh lives5TextIza;
	
	/// <summary>
	/// These are public, so values set in the Inspector replace these initializers.
	/// </summary>
	public Color Crnaboja = new Color(0, 0, 0); 
	public Color Belaboja = new Color(1, 1, 1);
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PrviEkran.SetActive(true);
            gameObject.SetActive(false);
        }
		if (Input.GetMouseButtonDown(0))
		{
			pritiso = true;
			pritisnuto = null;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				pritisnuto = hit.transform;
				// Pressed look is white front text with both texts at 0.12, up from the 0.115 that
				// DugmiciIskljuceni restores.
				if(hit.transform == Dugme1life.transform)
				{
					life1TextIspred.color = Belaboja;
					life1TextIspred.transform.localScale = new Vector3(0.12f, 0.12f, 1);
					life1TextIza.transform.localScale = new Vector3(0.12f, 0.12f, 1);
					

				}
				
				else if(hit.transform == Dugme3lives.transform)
				{	
					
					lives3TextIspred.color = Belaboja;
					lives3TextIspred.transform.localScale = new Vector3(0.12f, 0.12f, 1);
					lives3TextIza.transform.localScale = new Vector3(0.12f, 0.12f, 1);
				}
				else if(hit.transform == Dugme5lives.transform)	
				{
					lives5TextIspred.color = Belaboja;
					lives5TextIspred.transform.localScale = new Vector3(0.12f, 0.12f, 1);
					lives5TextIza.transform.localScale = new Vector3(0.12f, 0.12f, 1);
			
				}
			}
		}
		
		
		
		if (Input.GetMouseButtonUp(0) && pritiso) 
		{
			pritiso = false;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Runs before the hit test, so labels go back to black at 0.115 on every release, even
			// one that misses or lands elsewhere.
			DugmiciIskljuceni();
			
			
			// Only a release on the pressed button counts.
			if (Physics.Raycast(ray, out hit) && hit.transform == pritisnuto) 
			{
				
				if(hit.transform == Dugme1life.transform)
				{
					// The stored value is the lives count itself: 1, 3 or 5 for the three buttons.
					PlayerPrefs.SetInt("mode", 1);
                    Application.LoadLevel(1);
					gameObject.SetActive(false);
				}
				else if(hit.transform == Dugme3lives.transform)
				{
						PlayerPrefs.SetInt("mode", 3);
                        Application.LoadLevel(1);
						gameObject.SetActive(false);
					
				}
				else if(hit.transform == Dugme5lives.transform)
				{
						PlayerPrefs.SetInt("mode", 5);
                        Application.LoadLevel(1);
						gameObject.SetActive(false);
				
				}
				
				
				
			}
		}
		

		
	}
	
	void DugmiciIskljuceni(){
		life1TextIspred.color = Crnaboja;

		lives3TextIspred.color = Crnaboja;

		lives5TextIspred.color = Crnaboja;
		
		
		life1TextIspred.transform.localScale = new Vector3(0.115f, 0.115f, 1);
		life1TextIza.transform.localScale = new  Vector3(0.115f, 0.115f, 1);
		
		lives3TextIspred.transform.localScale= new Vector3( 0.115f, 0.115f, 1);
		lives3TextIza.transform.localScale = new  Vector3(0.115f, 0.115f, 1);
		lives5TextIspred.transform.localScale= new Vector3( 0.115f, 0.115f, 1);
		lives5TextIza.transform.localScale = new  Vector3(0.115f, 0.115f, 1);
	}
	
	void Reklame(){
	}
	
	void Reklame3(){
	}
	
	void MoreApps(){
	}
}
