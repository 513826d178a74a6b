/*
 * Every frame, copies the world position and rotation of the top and middle joints of two IK
 * handles onto four sprite transforms. Handle 0 drives sprites 0 and 1, and handle 1 drives
 * sprites 2 and 3, so the arrays need at least two and four entries.
 */
using UnityEngine;

public class MyBoneSprite : MonoBehaviour {

	public Puppet2D_IKHandle[] IKHandle;
	public Transform[] JoindSprite;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		JoindSprite[0].transform.position = IKHandle[0].topJointTransform.transform.position;
		JoindSprite[0].transform.rotation = IKHandle[0].topJointTransform.transform.rotation;

		JoindSprite[1].transform.position = IKHandle[0].middleJointTransform.transform.position;
		JoindSprite[1].transform.rotation = IKHandle[0].middleJointTransform.transform.rotation;

		JoindSprite[2].transform.position = IKHandle[1].topJointTransform.transform.position;
		JoindSprite[2].transform.rotation = IKHandle[1].topJointTransform.transform.rotation;
		
		JoindSprite[3].transform.position = IKHandle[1].middleJointTransform.transform.position;
		JoindSprite[3].transform.rotation = IKHandle[1].middleJointTransform.transform.rotation;


	}
}
