/*
 * Scales the window from 0.1 to 0.9 with a back-out ease on Start. Close cancels that tween,
 * shrinks the window linearly in 0.1 s and destroys it.
 */
using UnityEngine;

public class Window : MonoBehaviour {

	public Transform trans;
	GoTween teeen;

	// Use this for initialization
	void Start () {
		Open();
	}

	public void Open(){
		transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		Go.defaultEaseType = GoEaseType.BackOut;
		teeen = Go.to(transform, 1.1f, new GoTweenConfig().scale(new Vector3(0.9f,0.9f,0.9f)));
	}

	public void Close(){
		if (teeen != null) { teeen.destroy();}
		Go.defaultEaseType = GoEaseType.Linear;
		teeen = Go.to(transform, 0.1f, new GoTweenConfig().scale(new Vector3(0.1f,0.1f,0.1f)).onComplete(c =>
		{   
			onKomplet();
		}));

	}

	void onKomplet(){
		Destroy(gameObject);
	}
}
