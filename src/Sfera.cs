/*
 * Spins its object 2 degrees about the y axis each frame, so the turn rate follows frame rate.
 */
using UnityEngine;

public class Sfera : MonoBehaviour
{
	public float radius = 0.6f;
	public float translateSpeed = 180;
	public float rotateSpeed = 360;
	public float fireInterval = 0.05f;

	private Vector3 direction = Vector3.one;
	private float angle = 0.0f;
	private Quaternion rotation = Quaternion.identity;

	void Update()
	{
		transform.Rotate (0, 2.0f, 0);
	}
}
