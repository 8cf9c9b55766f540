/*
 * Forwards a click on this object's Button to the Komunikacija object as the KliknutPrivacy
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class privacy_controller : MonoBehaviour {

	void Start ()
	{
        GetComponent<Button>().onClick.AddListener(()=>{
            this.GoToPrivacy();
        });
	}

    public void GoToPrivacy()
    {
        GameObject.Find("Komunikacija").SendMessage("KliknutPrivacy");
    }

    void Update () {
		
	}
}
