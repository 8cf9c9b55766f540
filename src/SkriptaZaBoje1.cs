/*
 * Does the same cropping as SkriptaZaBoje but divides by 1800, so a pocetnaX of 450 becomes 0.25
 * and a velicinaX of 900 spans half the texture width.
 */
using UnityEngine;

public class SkriptaZaBoje1 : MonoBehaviour {

    //Veoma necu mucu nego copy-past promenim konstantu
    public  float pocetnaX;
    public float pocetnaY;
    public float velicinaX;
    public float velicinaY;

    private int velicinaslike = 1800;

    void Start()
    {

        pocetnaX = pocetnaX / velicinaslike;
        pocetnaY = pocetnaY / velicinaslike;
        
        velicinaX = velicinaX /velicinaslike ;
        velicinaY = velicinaY /velicinaslike ;

        MeshFilter filter = (MeshFilter)gameObject.GetComponent("MeshFilter");
        // filter.mesh gives this object its own mesh instance, so changing the UVs does not alter
        // other objects that use the same mesh asset.
        Mesh mesh = filter.mesh;
        

       Vector2 donjiLevi = new Vector2(pocetnaX,pocetnaY);
       Vector2 donjiDesni = new Vector2(pocetnaX + velicinaX,pocetnaY);
       Vector2 gornjiLevi = new Vector2(pocetnaX,pocetnaY + velicinaY);
       Vector2 gornjiDesni = new Vector2(pocetnaX + velicinaX,pocetnaY + velicinaY);

             mesh.uv = new Vector2[]{donjiLevi,donjiDesni,gornjiLevi,gornjiDesni};


             // Removes only this component; the cropped UVs stay on the mesh.
             Destroy(this);
    }
	
	void Update () 
    {
	
	}
}
