/*
 * Plays the click sound when a left mouse press ray hits one of the listed button transforms. The
 * volume is set once in Start, so a change to the stored settings takes effect only on the next
 * Start.
 */
using UnityEngine;

public class klikZvuci : MonoBehaviour {

    public AudioSource zvukzaklik;

    private int brojdugmica;
    public Transform[] Dugmici;

    void Start(){
        // 0 when the sound switch has stored "zvuk" as 0.
        zvukzaklik.volume = PlayerPrefs.GetInt("zvuk", 1) == 0 ? 0f : PlayerPrefs.GetFloat("effects", 0.5f);
        // The count is cached once, and Update checks only this many entries.
        brojdugmica = Dugmici.Length;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0)){
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit)) {
                for (int i = 0; i < brojdugmica; i++){
                    if (hit.transform == Dugmici[i].transform){
                        zvukzaklik.Play();
                    }
                }
            }
        }
    }
}
