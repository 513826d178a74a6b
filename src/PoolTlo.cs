using UnityEngine;

/// <summary>
/// A row of background pieces, its children, each 34 units wide. Spamuj takes the piece furthest
/// behind and puts it 34 units past the one furthest ahead, so the row never runs out.
/// </summary>
public class PoolTlo : MonoBehaviour {

	public void Spamuj () {
		if (transform.childCount == 0) return;
		Transform pierwszy = transform.GetChild(0);
		Transform ostatni = pierwszy;
		foreach (Transform t in transform) {
			if (t.position.x < pierwszy.position.x) pierwszy = t;
			if (t.position.x > ostatni.position.x) ostatni = t;
		}
		pierwszy.position = new Vector3(ostatni.position.x + 34, pierwszy.position.y, pierwszy.position.z);
	}
}
