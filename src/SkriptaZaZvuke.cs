using UnityEngine;

/// <summary>
/// Sets volumes from saved settings, defaulting to 0.5, and plays a click when a listed button
/// collider is tapped.
/// </summary>
public class SkriptaZaZvuke : MonoBehaviour
{

    public AudioSource pozadinska;
    public AudioSource zvukzaklik;
    public Transform[] Dugmici;
    private int brojdugmica;


    void Start() //Menjao sa awake
    {
        // The sound switches store 0 under "music" and "zvuk" as ints when sound is off; the knobs
        // store the volumes as floats.
        pozadinska.volume = PlayerPrefs.GetInt("music", 1) == 0 ? 0f : PlayerPrefs.GetFloat("music", 0.5f);
        pozadinska.Play();
        zvukzaklik.volume = PlayerPrefs.GetInt("zvuk", 1) == 0 ? 0f : PlayerPrefs.GetFloat("effects", 0.5f);
        // Cached once, so buttons added to the array later are not checked.
        brojdugmica = Dugmici.Length;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only objects with colliders under the main camera count as buttons.
            if (Physics.Raycast(ray, out hit))
            {
                for (int i = 0; i < brojdugmica; i++)
                {
                    if (hit.transform == Dugmici[i].transform)
                    {
                        zvukzaklik.Play();
                    }
                }


            }
        }
    }
}
