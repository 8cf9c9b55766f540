using UnityEngine;

/// <summary>
/// Moves back and forth just past the screen edges, turning at each end, while active and unpaused.
/// </summary>
public class Vestica : MonoBehaviour
{
    private float brzina = 0.5f;
    private float korak;
    
    private float pozicijaXD;
    private float pozicijaXL;
    //Dali treba da se krece ili ne.
    private bool okrenutaLevo=true;
    private bool okrenutaDesno;
    public bool aktivna; 

    private float vremeDokIdeUJednuStranu;
    private float koeficijentvremena;
	// Use this for initialization
	void Start () 
    {
        // Turning points are 2 units beyond the left and right screen edges at start.
        pozicijaXL = Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0)).x-2;
        pozicijaXD = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height, 0)).x+2;
	}
	
	// Update is called once per frame
	void Update () 
    {
      //Kretanje nastavlja tokom odroveanja vestice ( max 0.5s ). 
        //Napomena nakon 5 sekundi vestica stane zbog flag-a u Glavna.
        if (Glavna.nijepauza && aktivna)
        {

            vremeDokIdeUJednuStranu += Time.deltaTime;
            // Speed ramps with time since the last turn, with a floor of 0.5; e.g. 2 s gives a
            // step of 0.16 per frame.
            if (vremeDokIdeUJednuStranu < 0.5f)
            {
                koeficijentvremena = 0.5f;
            }
            else
            {
                koeficijentvremena = vremeDokIdeUJednuStranu;
            }


            // The step is per frame, not scaled by deltaTime, so speed depends on frame rate.
            korak = 0.08f * koeficijentvremena;
	
            // Turns within 1 unit of the edge; the left pass only begins on the next frame after
            // the right-edge turn.
            if (gameObject.transform.position.x - pozicijaXL > 1 &&okrenutaLevo == true )
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, 
                    new Vector3(pozicijaXL, gameObject.transform.position.y, gameObject.transform.position.z), korak);
            }
            else if (gameObject.transform.position.x - pozicijaXL < 1 && okrenutaLevo == true)
            {
                vremeDokIdeUJednuStranu = 0f;
                okrenutaLevo =false;
                gameObject.transform.Rotate(0,180,0);
                okrenutaDesno = true;
            }

            if (pozicijaXD - gameObject.transform.position.x > 1 && okrenutaDesno == true)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
                    new Vector3(pozicijaXD, gameObject.transform.position.y, gameObject.transform.position.z), korak);
            }
            else if (pozicijaXD - gameObject.transform.position.x < 1 && okrenutaDesno == true)
            {
                vremeDokIdeUJednuStranu = 0f;
                okrenutaDesno = false;
                gameObject.transform.Rotate(0,180,0);
                okrenutaLevo = true;
            }
        }
	}

    /// <summary>
    /// Called by SendMessage; stops movement without resetting direction or ramp time.
    /// </summary>
    void Prekini()
    {
        aktivna = false;
    }

    void Pocni()
    {
        aktivna = true;
    }
}
