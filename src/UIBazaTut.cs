using UnityEngine;

/// <summary>
/// Marker that keeps a UI element over a world target by mapping world viewport coordinates into
/// the UI camera.
/// </summary>
public class UIBazaTut: MonoBehaviour {

	public Camera UI;					// The UI camera.
	public Camera CWorld;					// The world camera.
	public Transform Target;					// The object that the marker should follow.
	public Transform trans;						// Used to store a cached reference to the Transform component.
	public Transform Kont;

	void Start () {
		// Setting up the references.
		trans = transform;
		UI=Master.instance.UICAm;
		CWorld=Master.instance.WorldCam;
		trans.localScale=new Vector3(0.6f,0.6f,0.6f);
	}

	
	// LateUpdate is called once per frame
	void LateUpdate () {
		
		if (Target != null){

			// Kont is hidden while the world camera is zoomed out past an orthographic size of 11.
			if(CWorld.orthographicSize>11 && Kont.gameObject.activeSelf){
				Kont.gameObject.SetActive(false);
			}
			if(CWorld.orthographicSize<=11 && !Kont.gameObject.activeSelf){
				Kont.gameObject.SetActive(true);
			}

			// Aims 1 unit to the right of the target; z is left alone so the marker keeps its UI
			// depth.
			Vector3 screenPoint = CWorld.WorldToViewportPoint(new Vector3(Target.position.x+1,Target.position.y,Target.position.z));
			
			screenPoint = UI.ViewportToWorldPoint(screenPoint);
			trans.position = new Vector3(screenPoint.x, screenPoint.y, trans.position.z);
				
		}
	}
}
