/*
 * Shows a four-page how-to screen, paged by left and right arrow objects clicked with a mouse ray
 * on button release. The page index is kept in indeksHowTotable, and updateujStanje turns it into
 * which panel and which arrows are visible. Escape or the X button leave through izadjiIzHowTo,
 * which brings back the main background that OnEnable hid and the PrviEkran object.
 */
using UnityEngine;

public class HowToSkripta : MonoBehaviour {
	public Transform DugmePlay;
	public Transform DugmeSettings;
	public Transform DugmeMoreApps;
	public GameObject PrviEkran;
    public GameObject pozadina;
    public GameObject GlavnaPozadina;
    
    public GameObject levaSrelica;
    public GameObject desnaStrelica;
	public GameObject ugasiX;

    public GameObject good;
    public GameObject bad;
    public GameObject special;
    public GameObject combo;


	private bool pritiso;

	/// <summary>
	/// Page number from 0 to 3. The arrows are hidden at the ends, and a deactivated object gives
	/// no ray hit, so clicks keep the index in that range.
	/// </summary>
	private int indeksHowTotable;
	
	
	public TextMesh playIspred;
	public TextMesh settingsIspred;
	public TextMesh moreappsIspred;
	public TextMesh playIza;
	public TextMesh settingsIza;
	public TextMesh moreappsIza;
	
	
	public Color Crnaboja = new Color(0, 0, 0); 
	public Color Belaboja = new Color(1, 1, 1);
	
	
	void OnEnable(){
		// Every opening starts on page 0, whatever page was shown last.
		indeksHowTotable = 0;
		updateujStanje();
        GlavnaPozadina.SetActive(false);
		// Texture is created and destroyed at once.
		Texture2D koma = new Texture2D(10, 10);
		Destroy(koma);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			izadjiIzHowTo();
			
		}
		if (Input.GetMouseButtonDown(0))
		{
			pritiso = true;
		}

		// The ray is cast at release, so a press anywhere followed by a release on an arrow still
		// turns the page.
		if (Input.GetMouseButtonUp(0) && pritiso) 
		{
			pritiso = false;
			
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			
			if (Physics.Raycast(ray, out hit)) 
			{
				if(hit.transform == desnaStrelica.transform)
				{
					indeksHowTotable++;
					updateujStanje();

				}
				else if(hit.transform == levaSrelica.transform)
				{
					indeksHowTotable--;
					updateujStanje();
				}
				else if(hit.transform == ugasiX.transform)
				{
					izadjiIzHowTo();
				}
				
			}
			
		}
	}

	
	void DugmiciIskljuceni(){
		playIspred.color = Crnaboja;
		settingsIspred.color = Crnaboja;
		moreappsIspred.color = Crnaboja;
		playIspred.transform.localScale = new Vector3(0.13f, 0.13f, 1);
		playIza.transform.localScale = new  Vector3(0.13f, 0.13f, 1);
		settingsIspred.transform.localScale= new Vector3( 0.095f, 0.095f, 1);
		settingsIza.transform.localScale = new  Vector3(0.095f, 0.095f, 1);
		moreappsIspred.transform.localScale= new Vector3( 0.095f, 0.095f, 1);
		moreappsIza.transform.localScale = new  Vector3(0.095f, 0.095f, 1);
	}
	
	void Reklame(){
	}
	
	void Reklame3(){
	}
	
	void MoreApps(){
	}
	void izadjiIzHowTo(){
        GlavnaPozadina.SetActive(true);
        PrviEkran.SetActive(true);
        gameObject.SetActive(false);
	}
    /// <summary>
    /// Hides all four panels first, so one is shown after each call. For example, index 2 shows
    /// special with both arrows. One more right click gives 3, which falls to the else branch,
    /// shows combo and hides the right arrow, while the left arrow stays as page 2 left it.
    /// </summary>
    void updateujStanje(){
        good.SetActive(false);
        bad.SetActive(false);
        special.SetActive(false);
        combo.SetActive(false);

        if (indeksHowTotable == 0)
        {
            levaSrelica.SetActive(false);
            desnaStrelica.SetActive(true);
            good.SetActive(true);


        }
        else if (indeksHowTotable == 1)
        {
            levaSrelica.SetActive(true);
            desnaStrelica.SetActive(true);
            bad.SetActive(true);
          
        }
        else if (indeksHowTotable == 2)
        {
            levaSrelica.SetActive(true);
            desnaStrelica.SetActive(true);
            special.SetActive(true);
            
        }
        else
        {
            desnaStrelica.SetActive(false);
            combo.SetActive(true);
        }
    }
}
