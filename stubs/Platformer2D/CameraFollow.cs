// Replaces the Unity 2D Platformer sample's CameraFollow: the camera eases toward the player.
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	const float Smooth = 8f;
	Transform player;

	void LateUpdate()
	{
		if (player == null)
		{
			GameObject p = GameObject.FindGameObjectWithTag("Player");
			if (p == null) return;
			player = p.transform;
		}
		Vector3 pos = transform.position;
		float x = Mathf.Lerp(pos.x, player.position.x, Smooth * Time.deltaTime);
		float y = Mathf.Lerp(pos.y, player.position.y, Smooth * Time.deltaTime);
		transform.position = new Vector3(x, y, pos.z);
	}
}
