/*
 * Crops the object's mesh texture to one rectangle when the object starts, then removes itself.
 * The inspector values are divided by velicinaslike into UV units, so a pocetnaX of 512 becomes
 * 0.25.
 */
using UnityEngine;

public class SkriptaZaBoje : MonoBehaviour {

    public  float pocetnaX;
    public float pocetnaY;
    public float velicinaX;
    public float velicinaY;

    private int velicinaslike = 2048;

    void Start()
    {

        pocetnaX = pocetnaX / velicinaslike;
        pocetnaY = pocetnaY / velicinaslike;
        
        velicinaX = velicinaX /velicinaslike ;
        velicinaY = velicinaY /velicinaslike ;

        MeshFilter filter = (MeshFilter)gameObject.GetComponent("MeshFilter");
        Mesh mesh = filter.mesh;
        

       Vector2 donjiLevi = new Vector2(pocetnaX,pocetnaY);
       Vector2 donjiDesni = new Vector2(pocetnaX + velicinaX,pocetnaY);
       Vector2 gornjiLevi = new Vector2(pocetnaX,pocetnaY + velicinaY);
       Vector2 gornjiDesni = new Vector2(pocetnaX + velicinaX,pocetnaY + velicinaY);

             // The four UVs follow the vertex order (x,y), (x+w,y), (x,y+h), (x+w,y+h), so the
             // mesh needs exactly four vertices in that layout.
             mesh.uv = new Vector2[]{donjiLevi,donjiDesni,gornjiLevi,gornjiDesni};


             Destroy(this);
    }
	
	void Update () 
    {
	
	}
}
