/*
 * Plays idle animations through three coroutine loops that Update starts whenever a permission
 * flag is set: a blink every 5 to 10 seconds, a wave every 15 to 40 seconds, and a wave on demand
 * after crveneoci. Update clears each flag as it starts the coroutine. The blink and timed-wave
 * loops set their flag again at the end, so each runs one instance at a time. The boolmase1,
 * boolmase2 and booltrepce flags stop one animation from starting over another.
 */
using UnityEngine;
using System.Collections;

public class OkreciSeKorpa : MonoBehaviour {
    public float brzina = 5.0f;
    bool dozvolitrep = true;
    bool dozvolimahanje2 = true;
    /// <summary>
    /// Extra-blink count for the next blink: 2 adds two quick blinks, 3 adds one, and any other
    /// value adds none. It starts at 0, so the first cycle blinks once.
    /// </summary>
    int brojac;
    bool dozvolimahanje1;
    bool boolmase1;
    bool boolmase2;
    bool booltrepce;

    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        
        if (dozvolitrep)
        {
            dozvolitrep = false;
            StartCoroutine(Trepni());
        }
        if (dozvolimahanje1)
        {
            dozvolimahanje1 = false;
            StartCoroutine(Mahni1());
        }
        if (dozvolimahanje2)
        {
            dozvolimahanje2 = false;
            StartCoroutine(Mahni2());
        }
	}

    public void crveneoci()
    {
        dozvolimahanje1 = true;
    }
    IEnumerator Mahni1()
    {
        // If the other wave or a blink is flagged, the request is dropped rather than queued.
        if (!boolmase2 && !booltrepce)
        {
            if (Glavna.booleanUIgriJe)
            {
                boolmase1 = true;
                gameObject.GetComponent<Animation>().Play("Mahanje");
            }

            yield return new WaitForSeconds(0.5f);
            if (Glavna.booleanUIgriJe)
            {
                boolmase1 = true;
                gameObject.GetComponent<Animation>().Play("Mahanje");
            }
            yield return new WaitForSeconds(1f);
            boolmase1 = false;


        }

        
        dozvolimahanje1 = false;
        
        yield return null;
    }

    IEnumerator Mahni2()
    {
        // WaitForSeconds follows Time.timeScale, so these timers stand still while the game is
        // paused at scale 0.
        yield return new WaitForSeconds(Random.Range(15f, 40f));
        if (!boolmase1 && !booltrepce)
        {
            if (Glavna.booleanUIgriJe)
            {
                boolmase2 = true;
                gameObject.GetComponent<Animation>().Play("Mahanje1");
            }
            yield return new WaitForSeconds(0.5f);
            if (Glavna.booleanUIgriJe)
            {
                boolmase2 = true;
                gameObject.GetComponent<Animation>().Play("Mahanje1");
            }

            yield return new WaitForSeconds(1f);
            boolmase2 = false;
        }
        dozvolimahanje2 = true;
       
    }
    IEnumerator Trepni()
    {
        yield return new WaitForSeconds(Random.Range(5f, 10f));
        if (Glavna.booleanUIgriJe && !boolmase1 && !boolmase2)
        {
            booltrepce = true;
            gameObject.GetComponent<Animation>().Play("TrepTrep");
        }

        if (brojac == 2)
        {
            yield return new WaitForSeconds(0.2f);
            booltrepce = false;
            if (Glavna.booleanUIgriJe && !boolmase1 && !boolmase2)
            {
                booltrepce = true;
                gameObject.GetComponent<Animation>().Play("TrepTrep");
            }
            yield return new WaitForSeconds(0.2f);
            booltrepce = false;
            if (Glavna.booleanUIgriJe && !boolmase1 && !boolmase2)
            {
                booltrepce = true;
                gameObject.GetComponent<Animation>().Play("TrepTrep");
            }
        }
        
        if (brojac == 3)
        {
            yield return new WaitForSeconds(0.2f);
            booltrepce = false;
            if (Glavna.booleanUIgriJe && !boolmase1 && !boolmase2)
            {
                booltrepce = true;
                gameObject.GetComponent<Animation>().Play("TrepTrep");
            }
        }

        yield return new WaitForSeconds(0.5f);
        booltrepce = false;
        // Integer Random.Range excludes its maximum, giving 0 to 4, so a double extra blink (2)
        // and a single one (3) each come up one time in five.
        brojac = Random.Range(0, 5);
        dozvolitrep = true;
    }
}
