/*
 * Shows the saved high score for the current mode, read from the "highscore" key with the mode
 * number appended (mode 2 reads "highscore2", and a missing key shows 0), on enable, at start and
 * on request.
 */
using UnityEngine;

public class chsScript : MonoBehaviour {

    public TextMesh chs;

    private void OnEnable(){
        chs.text = PlayerPrefs.GetInt("highscore"+PlayerPrefs.GetInt("mode")).ToString();
    }

    void Start(){
        chs.text = PlayerPrefs.GetInt("highscore"+PlayerPrefs.GetInt("mode")).ToString();

    }

    void Update(){
    }

    public void postaviNoviHs(){
        chs.text = PlayerPrefs.GetInt("highscore"+PlayerPrefs.GetInt("mode")).ToString();
    }
}
