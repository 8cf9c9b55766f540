using UnityEngine;

/// <summary>
/// Bacac: Generate ga zove na svaki odgovor. Tacan odgovor baca sledeci projektil ka zombijima, a
/// Kolizija njime ranjava prvog zivog zombija; netacan baca promasaj, koji prolazi kroz talas.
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
