/*
 * Pushes the object along local x at speed units per second.
 */
using UnityEngine;

public class goni : MonoBehaviour
{
	public float speed=10;
	void Start ()
	{

	}
	void FixedUpdate ()
	{
		transform.Translate (new Vector3(speed * Time.deltaTime, 0, 0));
	}
}
