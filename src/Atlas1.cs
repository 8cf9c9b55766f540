/*
 * At Start, maps the mesh UVs to a duzina-by-visina block of cells in a Tiles-by-Tiles texture
 * grid, then removes only this component.
 */
using UnityEngine;

public class Atlas1 : MonoBehaviour
{
	public int red = 0, kolona = 0;

	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;

	public int duzina=1, visina=1;

	public float Tiles = 8;

	void Start () 
	{
		// uvv1 is the low-u, low-v corner, uvv2 high-u low-v, uvv3 high-u high-v, and uvv4 low-u
		// high-v.
		uvv1.x = kolona * (1.0f / Tiles);
		uvv1.y = red * (1.0f / Tiles);
		uvv2.x = (kolona + duzina) * (1.0f / Tiles);
		uvv2.y = red * (1.0f / Tiles);
		uvv3.x = (kolona + duzina) * (1.0f / Tiles);
		uvv3.y = (red + visina) * (1.0f / Tiles);
		uvv4.x = kolona * (1.0f / Tiles);
		uvv4.y = (red + visina) * (1.0f / Tiles);
		
		MeshFilter filter = gameObject.GetComponent("MeshFilter") as MeshFilter;
		Mesh mesh = filter.mesh;
		// Corners go out as low-low, high-high, high-low, low-high, and this order must match the
		// mesh's vertices.
		mesh.uv = new Vector2[]{uvv1, uvv3, uvv2, uvv4};
		Destroy(this);
	}
}
