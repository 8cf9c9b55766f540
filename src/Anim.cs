using UnityEngine;

/// <summary>
/// The thrower. Generate calls KlikT on a right answer: the next projectile flies toward the wave and
/// Kolizija damages the front live zombie with it. KlikN, on a wrong answer, throws a miss that
/// passes through the wave and hides past x = 12.
/// </summary>
public class Anim : MonoBehaviour {
	public GameObject[] Projektili;
	public float brzina = 20f;
	private int sledeci;

	public void KlikT()
	{
		Baci(true);
	}

	public void KlikN()
	{
		Baci(false);
	}

	void Baci(bool tacno)
	{
		GetComponent<Animation>().Play();
		GameObject projektil = Projektili[sledeci];
		sledeci = (sledeci + 1) % Projektili.Length;
		projektil.transform.position = transform.position;
		projektil.GetComponent<Kolizija>().tacno = tacno;
		projektil.GetComponent<Rigidbody>().velocity = new Vector3(brzina, 0f, 0f);
		projektil.SetActive(true);
	}
}
