/*
 * Every frame, even in the editor, bakes the skinned mesh and moves child i to vertex i, skipping
 * vertices whose x is NaN.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Puppet2D_Bakedmesh : MonoBehaviour {
	
	public SkinnedMeshRenderer skin;
	
	void Start(){
		skin = transform.GetComponent<SkinnedMeshRenderer>();
	}
	
	void Update () {
		if (skin) {
			Mesh m = new Mesh();
			skin.BakeMesh(m);
			int i =0;
			foreach( Transform t in transform) {
				if(!float.IsNaN(m.vertices[i].x))
				 	t.localPosition = m.vertices[i];
				else
					Debug.LogWarning("vertex "+i+" is corrupted");
				i ++;
			}
			DestroyImmediate(m);
		}
	}
	
	
}
