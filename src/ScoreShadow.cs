/*
 * Once, places this text 0.005 below another text and one unit lower in z. It then copies that
 * text's string every frame to act as its shadow.
 */
using UnityEngine;

public class ScoreShadow : MonoBehaviour
{
	public GameObject guiCopy;

	void Awake()
	{
		Vector3 pos = transform.position;
		pos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y - 0.005f, guiCopy.transform.position.z - 1);
		transform.position = pos;
	}

	void Update () 
	{
		GetComponent<GUIText>().text = guiCopy.GetComponent<GUIText>().text;
	}
}
