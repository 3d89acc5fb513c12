/*
 * Once at start, moves the first vertex of each pair (i-1, i) of this mesh onto the surface of
 * col, found by casting from the second vertex towards it.
 */
using UnityEngine;
 
[System.Serializable]
public class WaveMeshAdjustment : MonoBehaviour
{
	public Collider col;
	
	
	public void Start()
	{
		MeshFilter msh = (MeshFilter) GetComponent (typeof(MeshFilter));
    	Mesh mesh = msh.mesh;
    	Transform tr = transform;
    	Vector3[] vertices = mesh.vertices;
    	
    	for (var i = 1; i < vertices.Length; i += 2) {
    		
    		Vector3 relativeDir = vertices[i-1] - vertices[i];
    		
    		if (tr.TransformDirection(relativeDir) != Vector3.zero) {
    			
    			RaycastHit hit;
    			
    			if (col.Raycast(new Ray(tr.TransformPoint(vertices[i]), tr.TransformDirection(relativeDir)), out hit, 30)) 
      				{
				Vector3 local = tr.InverseTransformPoint(hit.point);
				// Second probe: a third of the pair's span further on, 15 units up, cast straight
				// down.
				Vector3 local2 = local + relativeDir/3;
				local2.y += 15;

				if (col.Raycast(new Ray(tr.TransformPoint(local2), -Vector3.up), out hit, 30))
					local = tr.InverseTransformPoint(hit.point);
				// Heights over 1.5 are flattened to 0.
				if (!(local.y <= 1.5f)) {
					local.y = 0;
				}
					
				vertices[i-1] = local;

				}
    		}
    	}
    	
    	mesh.vertices = vertices;
    	msh.mesh = mesh;
	}
}
