using UnityEngine;

/// <summary>
/// A health bar on the UI. PokazZycie fills its sprite to the given part of life and keeps it over
/// the given target, carried from the world camera to the UI camera. Master holds a few of them
/// in Preloadry and hands them out in turn.
/// </summary>
public class Prel : MonoBehaviour {

	Transform cel;

	public void PokazZycie (float ile, Transform nadCzym) {
		cel = nadCzym;
		GetComponent<UISprite>().fillAmount = Mathf.Clamp01(ile);
		Podazaj();
	}

	void LateUpdate () {
		if (cel != null) Podazaj();
	}

	void Podazaj () {
		Vector3 v = Master.instance.WorldCam.WorldToViewportPoint(cel.position);
		Vector3 p = Master.instance.UICAm.ViewportToWorldPoint(v);
		transform.position = new Vector3(p.x, p.y, transform.position.z);
	}
}
