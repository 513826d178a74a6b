using UnityEngine;
using System.Collections;

/// <summary>
/// A background layer with one child per look of the sky (the ids Master.ZmianaTlaF takes).
/// ZmianaTla fades the chosen child in over the given time and then hides the others.
/// </summary>
public class TloBg : MonoBehaviour {

	public void ZmianaTla (int id, float czas) {
		if (id < 0 || id >= transform.childCount) return;
		StopAllCoroutines();
		StartCoroutine(Przejscie(transform.GetChild(id), czas));
	}

	IEnumerator Przejscie (Transform nowe, float czas) {
		nowe.gameObject.SetActive(true);
		SpriteRenderer sr = nowe.GetComponent<SpriteRenderer>();
		for (float t = 0; t < czas; t += Time.deltaTime) {
			if (sr != null) sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, t / czas);
			yield return null;
		}
		if (sr != null) sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 1);
		foreach (Transform t in transform) {
			if (t != nowe) t.gameObject.SetActive(false);
		}
	}
}
