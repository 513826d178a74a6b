using UnityEngine;

public class SetAnimationSpeed : MonoBehaviour
{
	public float Speed = 20f;
	// Use this for initialization
	void Start ()
	{
		// Only the default clip's speed is set; the object needs an Animation with a clip.
		this.GetComponent<Animation>()[this.GetComponent<Animation>().clip.name].speed = Speed;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
