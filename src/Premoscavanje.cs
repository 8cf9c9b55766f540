/*
 * On enable, activates the first child if it is not active.
 */
using UnityEngine;

public class Premoscavanje : MonoBehaviour 
{
	void OnEnable()
	{
		if (!this.transform.GetChild (0).gameObject.activeInHierarchy)
			this.transform.GetChild (0).gameObject.SetActive (true);
	}
}
