/*
 * Plays the gameplay sound effects by switching their objects on and off, and repeats two timed
 * ambient sounds on a loop. Each public PustiEfekat method starts a coroutine that sets the volume
 * through Jacina, activates the effect object, waits for the clip length and deactivates it again.
 * Most effects first start prekiniSve, which silences the life, catching and ghost sounds. Two
 * timer coroutines set a flag when they finish, and Update clears that flag and starts them again.
 * Update also plays the click sound when a mouse press lands on one of the listed buttons.
 */
using System.Collections;
using UnityEngine;

public class ZvuciUGameplayu : MonoBehaviour {

    /// <summary>
    /// Each effect object carries an AudioSource, which the coroutines reach through GetComponent;
    /// the click sound is the only one started with Play instead of by activating its object.
    /// </summary>
    public GameObject ZvukEfekatGrom, ZvukEfekatSat, ZvukEfekatGlavnaTema, ZvukEfekatWitch, ZvukEfekatCatching,
        ZvukEfekatBomba, ZvukEfekatDuh, ZvukEfekatDeath, ZvukEfekatGameOver, ZvukEfekatZivot, ZvukEfekatLampa, 
        ZvukEfekatHit, ZvukEfekatZap, ZvukEfekatKlik, ZvukZaHighScore;

    /// <summary>
    /// Cached from Dugmici.Length in Start; Update loops only up to this count, so buttons added to
    /// the array later are not checked.
    /// </summary>
    private int brojdugmica;
    public Transform[] Dugmici;

    /// <summary>
    /// Counts the Hit and Zap calls made since SetujStartnoStanje, and each call's delay grows with
    /// it.
    /// </summary>
    public int ulazUFunkcijuBr;
    /// <summary>
    /// Set when a timer coroutine finishes its second wait; Update clears the flag and starts that
    /// coroutine again.
    /// </summary>
    private bool pustisat, pustiwitch;
    
    /// <summary>
    /// After a reset, the next Hit or Zap call waits 0.3 s again.
    /// </summary>
    public void SetujStartnoStanje(){
        ulazUFunkcijuBr = 0;
    }

    /// <summary>
    /// The volume stored under kljuc, or 0 when the sound switch has stored 0 as an int under prekidac.
    /// </summary>
    float Jacina(string kljuc, string prekidac){
        return PlayerPrefs.GetInt(prekidac, 1) == 0 ? 0f : PlayerPrefs.GetFloat(kljuc, 0.5f);
    }

    IEnumerator newHighScore() {
        // Deactivating first means a repeated call switches the object off and on again, instead
        // of leaving an already active object unchanged; the sound stays on for 4 s.
        ZvukZaHighScore.SetActive(false);
        Debug.Log("Pali zvuk");
        ZvukZaHighScore.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukZaHighScore.SetActive(true);
        yield return new WaitForSeconds(4);
        ZvukZaHighScore.SetActive(false);
        Debug.Log("Gasi zvuk");
    }

    public void PustiEfekatNoviHighScore() {
        // The coroutine is started by its name string, unlike the others, which pass an
        // IEnumerator.
        StartCoroutine("newHighScore");
        Debug.Log("poziva korutinu za pustanje zvuka");
    }

    public void PustiEfekatKlik(){
        StartCoroutine(PustiEfekatKlikKorutina());
    }

    IEnumerator PustiEfekatKlikKorutina()
    {
        yield return new WaitForSeconds(0.05f);
    }

    public void PustiEfekatHit(){
        // Delays stack: the first, second and third call since a reset wait 0.3, 0.6 and 0.9 s, so
        // quick hits sound 0.3 s apart.
        ulazUFunkcijuBr++;
        StartCoroutine(PustiEfekatHitKorutina(0.3f*ulazUFunkcijuBr));
        StartCoroutine(prekiniSve(false));
    }

    IEnumerator PustiEfekatHitKorutina(float delay)
    {
        yield return new WaitForSeconds(delay);
        // Off before on, so a hit that is still active from an earlier call is triggered again.
        ZvukEfekatHit.SetActive(false);
        ZvukEfekatHit.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatHit.SetActive(true);
    }

    public void PustiEfekatZap(){
        // The counter is shared with Hit, so a Hit followed by a Zap waits 0.3 s and then 0.6 s.
        ulazUFunkcijuBr++;
        StartCoroutine(PustiEfekatZapKorutina(0.3f*ulazUFunkcijuBr));
        StartCoroutine(prekiniSve(false));
    }

    IEnumerator PustiEfekatZapKorutina(float delay)
    {
        yield return new WaitForSeconds(delay);
        ZvukEfekatZap.SetActive(false);
        ZvukEfekatZap.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatZap.SetActive(true);
    }

    public void PustiEfekatZivot()
    {
        // Order matters: with false, prekiniSve switches off Zivot before its first yield, which
        // happens inside this StartCoroutine call. Starting the Zivot coroutine afterwards keeps
        // the new sound from being cut off at once.
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatZivotKorutina());
    }

    IEnumerator PustiEfekatZivotKorutina()
    {
        ZvukEfekatZivot.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatZivot.SetActive(true);
        yield return new WaitForSeconds(1.18f);
        ZvukEfekatZivot.SetActive(false);
    }

    public void PustiEfekatLampa()
    {
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatLampaKorutina());
    }

    IEnumerator PustiEfekatLampaKorutina()
    {
        ZvukEfekatLampa.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatLampa.SetActive(true);
        yield return new WaitForSeconds(1.18f);
        ZvukEfekatLampa.SetActive(false);
    }

    public void PustiEfekatGameOver()
    {
        // Game over goes only through prekiniSve(true): the death sound plays for 1 s, then the
        // game over sound plays for 3.8 s.
        StartCoroutine(prekiniSve(true));
    }

    IEnumerator PustiEfekatGameOverKorutina()
    {
        ZvukEfekatGameOver.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatGameOver.SetActive(true);
        yield return new WaitForSeconds(3.8f);
        ZvukEfekatGameOver.SetActive(false);
    }

    public void PustiEfekatDuh()
    {
        // prekiniSve(false) switches off Duh before it yields, so Duh has to be activated after
        // it, as here.
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatDuhKorutina());

    }

    IEnumerator PustiEfekatDuhKorutina()
    {
        ZvukEfekatDuh.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatDuh.SetActive(true);
        yield return new WaitForSeconds(3.788f);
        ZvukEfekatDuh.SetActive(false);
    }

    public void PustiEfekatDeath()
    {
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatDeathKorutina());
    }

    IEnumerator PustiEfekatDeathKorutina()
    {
        ZvukEfekatDeath.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatDeath.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        ZvukEfekatDeath.SetActive(false);
    }

    public void PustiEfekatCatching()
    {
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatCatchingKorutina());
    }

    IEnumerator PustiEfekatCatchingKorutina()
    {
        // Catching is not switched off after its wait; it stays active until the next prekiniSve
        // call.
        ZvukEfekatCatching.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatCatching.SetActive(true);
        yield return new WaitForSeconds(1.15f);
    }

    public void PustiEfekatBomba()
    {
        StartCoroutine(prekiniSve(false));
        StartCoroutine(PustiEfekatBombaKorutina());
    }

    IEnumerator PustiEfekatBombaKorutina()
    {
        ZvukEfekatBomba.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatBomba.SetActive(true);
        yield return new WaitForSeconds(2.15f);
        ZvukEfekatBomba.SetActive(false);
    }

    public void PustiEfekatGrom()
    {
        // Thunder does not call prekiniSve, so it plays over the other effects for 9 s.
        StartCoroutine(PustiEfekatGromKorutina());

    }

    IEnumerator PustiEfekatGromKorutina()
    {
        ZvukEfekatGrom.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatGrom.SetActive(true);
        yield return new WaitForSeconds(9);
        ZvukEfekatGrom.SetActive(false);
    }

    public void PustiEfekatSat()
    {
        StartCoroutine(PustiEfekatSatKorutina());
    }

    IEnumerator PustiEfekatSatKorutina()
    {
        ZvukEfekatSat.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatSat.SetActive(true);
        yield return new WaitForSeconds(5);
        ZvukEfekatSat.SetActive(false);
    }

    public void PustiEfekatWitch()
    {
        StartCoroutine(PustiEfekatWitchKorutina());
    }

    IEnumerator PustiEfekatWitchKorutina()
    {
        ZvukEfekatWitch.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatWitch.SetActive(true);
        yield return new WaitForSeconds(5);
        ZvukEfekatWitch.SetActive(false);
    }

    public void PustiGlavnaTema(){
        StartCoroutine(PustiGlavnaTemaKorutina());
    }

    public void ZaustaviGlavnaTema(){
        StartCoroutine(prekiniGlavnuTemuKorutina());
    }

    /// <summary>
    /// The theme stays active until ZaustaviGlavnaTema switches its object off; the short wait only
    /// ends the coroutine.
    /// </summary>
    IEnumerator PustiGlavnaTemaKorutina(){
        ZvukEfekatGlavnaTema.GetComponent<AudioSource>().volume = Jacina("music", "music");
        ZvukEfekatGlavnaTema.SetActive(true);
        yield return new WaitForSeconds(0.01f);
    }

    IEnumerator prekiniGlavnuTemuKorutina(){
        ZvukEfekatGlavnaTema.SetActive(false);
        yield return new WaitForSeconds(0.01f);
    }

    void Start(){
        // Unlike the other effects, which use the "music" keys, the click volume uses the
        // "effects" volume and the "zvuk" switch.
        ZvukEfekatKlik.GetComponent<AudioSource>().volume = Jacina("effects", "zvuk");
        brojdugmica = Dugmici.Length;
        // The two ambient timers run independently from scene start.
        StartCoroutine(CekajPrviPutZaSat());
        StartCoroutine(CekajPrviPutZaWitch());
    }

    /// <summary>
    /// The clock plays at 11 s, and the flag is set 34 s later; Update then restarts this
    /// coroutine, so the clock plays at 11, 56, 101 s and so on, every 45 s.
    /// </summary>
    IEnumerator CekajPrviPutZaSat(){
        yield return new WaitForSeconds(11);
        PustiEfekatSat();
        yield return new WaitForSeconds(34);
        pustisat = true;
    }

    IEnumerator CekajPrviPutZaWitch(){
        // The witch plays at 37 s and then every 44 s (37 + 7): at 37, 81, 125 s.
        yield return new WaitForSeconds(37);
        PustiEfekatWitch();
        yield return new WaitForSeconds(7);
        pustiwitch = true;
    }

    /// <summary>
    /// With true, the death sound is on for 1 s and the game over sound follows; the ghost sound is
    /// stopped only after that wait.
    /// </summary>
    IEnumerator prekiniSve(bool daLiJeGameOver){
        // Both paths silence life and catching at once.
        ZvukEfekatZivot.SetActive(false);
        ZvukEfekatCatching.SetActive(false);
        if(daLiJeGameOver == true){
            ZvukEfekatDeath.SetActive(true);
            yield return new WaitForSeconds(1f);
            ZvukEfekatDeath.SetActive(false);
            StartCoroutine(PustiEfekatGameOverKorutina());
        }
        // Duh is stopped on both paths. With false, this happens before any yield; with true, it
        // happens only after the 1 s death sound.
        ZvukEfekatDuh.SetActive(false);
        yield return new WaitForSeconds(0.01f);
            
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0)){
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // The ray from the cursor has to hit a 3D collider whose transform is one of the
            // buttons.
            if (Physics.Raycast(ray, out hit)) {
                for (int i = 0; i < brojdugmica; i++){
                    if (hit.transform == Dugmici[i].transform){
                        ZvukEfekatKlik.GetComponent<AudioSource>().Play();
                    }
                }
            }
        }
        if(pustisat){
            // The flag is cleared before restarting, so each finished timer starts exactly one new
            // coroutine, not one per frame.
            pustisat = false;
            StartCoroutine(CekajPrviPutZaSat());
        }

        if(pustiwitch){
            pustiwitch = false;
            StartCoroutine(CekajPrviPutZaWitch());
        }
    }
}
