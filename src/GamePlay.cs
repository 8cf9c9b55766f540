/*
 * ZavrsioInst starts PustiGameplay, which waits josKolikoObjekataDoUbrzanja times
 * vremeIzmedjuObjekata seconds and then ends; with the defaults that is ten waits of four seconds.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour
{
	public Transform[] HolderiZaSlatkise;
	public Transform[] HolderiZaStvorenja;
	public Transform[] HolderiZaSpecijalke;
	public Transform HolderZaAktivneSlatkise;
	public Transform HolderZaAktivnaStvorenja;
	public Transform HolderZaAktivneSpecijalke;
	/// <summary>
	/// Number of waits in the PustiGameplay loop.
	/// </summary>
	int josKolikoObjekataDoUbrzanja = 10;
	float vremeIzmedjuObjekata = 4f;

	void ZavrsioInst()
	{
		StartCoroutine (PustiGameplay ());
	}

	IEnumerator PustiGameplay()
	{
		for (int i = 0; i < josKolikoObjekataDoUbrzanja; i++) 
		{
			yield return new WaitForSeconds (vremeIzmedjuObjekata);
		}
	}

	void Update () 
	{
	}
}
