/*
 * All methods are empty, so calling the public ones does nothing.
 */
using UnityEngine;

public class AdMobBannserSkripta : MonoBehaviour
{
	void OnStart() {
	}

	void OnEnable() {
	}

	void Update() {
	}

	public void skloniAdMobBanner() {
	}

	public void prikaziAdMobBanner() {
	}
}
