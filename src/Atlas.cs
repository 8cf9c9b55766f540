/*
 * At Start, sets the mesh UVs to a duzina-by-visina block of cells in a Tiles-by-Tiles texture
 * grid, then removes only this component.
 */
using UnityEngine;

public class Atlas : MonoBehaviour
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
		// With kolona 2, red 1, Tiles 8 and sizes 1, u spans 0.25 to 0.375 and v spans 0.125 to
		// 0.25.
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
		// The four entries must match the mesh's vertex count and order.
		mesh.uv = new Vector2[]{uvv1, uvv2, uvv4, uvv3};
		Destroy(this);
	}
}
