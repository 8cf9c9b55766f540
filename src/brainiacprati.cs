/*
 * Moves one enemy toward the object named "Gee" along x. It attacks once in range and shows the
 * lose screen 1.5 seconds after the first attack frame. Update walks or attacks only while dozvola
 * is true. The public Damage method pushes the enemy back or kills it, and a kill clears dozvola.
 */
using UnityEngine;

public class brainiacprati : MonoBehaviour
{
    public GameObject target;
    // Movement speed multiplier.
    public float walkspeed = 3.0f;
    // Attack speed multiplier.
    public float attackspeed = 2.0f;
    // Health
    public int health;
    public GameObject partikli;
    public GameObject udarac;


    /// <summary>
    /// Signed x gap to the target. The attack starts once the gap drops to range, which includes
    /// the case where the enemy is left of the target.
    /// </summary>
    private float razdaljina = 1000f;
    private float BrzinaKretanja = 0.45f;
    // How close before attack begins.
    public float range = 7.0f;
    // Are we inflicting damage already?
    private bool inflicting;
    //Da nam predje u move kad smrt
    public bool dozvola=true;

    public bool ziv = true;
    //vreme koliko kasnimo do ljuljanja.
   
    private float sekunde;
    private bool jedanprolaz;
  

    void Start()
    {
       int tezina = PlayerPrefs.GetInt("tezina");

       // Any other difficulty keeps the 0.45 default.
       if (tezina == 1)
       {
           BrzinaKretanja = 0.45f;
       }
       else if (tezina == 2)
       {
           BrzinaKretanja = 0.59f;
       }
       else if (tezina == 3)
       {
           BrzinaKretanja = 0.75f;
       }
      
      
       // Both clips share layer 4, so playing one stops the other.
       transform.GetChild(0).GetComponent<Animation>()["attack"].layer = 4;
       transform.GetChild(0).GetComponent<Animation>()["walk"].layer = 4;
       // These name lookups replace the inspector values; without a "Gee" object, Update throws
       // when it reads target.
       udarac = GameObject.Find("udarac");
       target = GameObject.Find("Gee");

    }

    void Update()
    {
        razdaljina = transform.position.x - target.transform.position.x;

        if (razdaljina > range&&dozvola == true)
        {
            transform.GetChild(0).GetComponent<Animation>()["walk"].speed = walkspeed;
            transform.GetChild(0).GetComponent<Animation>().Play("walk");
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.transform.position.x, transform.position.y,transform.position.z), BrzinaKretanja * Time.deltaTime);
        }
        else if (dozvola==true)
        {

            transform.GetChild(0).GetComponent<Animation>()["attack"].speed = attackspeed;
            transform.GetChild(0).GetComponent<Animation>().Play("attack");

            // inflicting is never cleared, so Inflict and the vibration happen only on the first
            // attack frame. A missing "vibr" key reads as 0, which skips the vibration.
            if (!inflicting) 
            {
                Inflict();
               
                    if (PlayerPrefs.GetInt("vibr") != 0)
                        Handheld.Vibrate();
            }
            else if ((Time.time - sekunde) > 1.5f&&jedanprolaz==true)
            {
                GameObject canvasLost = GameObject.Find("ZaLost");
                canvasLost.SendMessage("Aktiviraj");
                jedanprolaz=false;
            }
        }

    }

    public void Inflict()
    {
      
        sekunde = Time.time;
        inflicting = true;
        jedanprolaz = true;
    }


    // Take damage.
    public void Damage()
    {
       int damagee = 4 ;
        health -= damagee;

        // Each hit removes 4, so an enemy with health 8 dies on the second hit: 8, then 4, then 0.
        if (health == 0)
        {
            Instantiate(partikli, new Vector3(transform.position.x+0.5f , -1.57f, -5.800826f), Quaternion.identity);
            this.gameObject.GetComponent<Collider>().enabled = false;
            dozvola=false;
            transform.GetChild(0).GetComponent<Animation>().Stop();
            transform.GetChild(0).GetComponent<Animation>().Play("deadlevo");
            ziv = false;
            int a = this.gameObject.transform.parent.childCount;
            Vector3 dot = this.gameObject.transform.position;
            // Pushes the body back in z by 0.8 per sibling plus 18, for example by 20.4 with three
            // children, then detaches it. The object needs a parent.
            this.gameObject.transform.position = new Vector3(dot.x, dot.y, dot.z + a * 0.8f + 18);
            this.gameObject.transform.parent = null; 
        }
        else
        {
            Instantiate(partikli, new Vector3(transform.position.x-0.4615f, -1.57f, -5.800826f), Quaternion.identity);
            // A hit that the enemy survives moves it 0.25 along +x.
            transform.position = new Vector3(transform.position.x + 0.25f, transform.position.y, transform.position.z);
           
        }

        // Every hit, fatal or not, activates udarac's first child.
        udarac.transform.GetChild(0).transform.gameObject.SetActive(true);

    }
}
