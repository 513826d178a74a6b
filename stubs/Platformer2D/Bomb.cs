// Replaces the Unity 2D Platformer sample's Bomb: blows up, killing the enemies around it.
using UnityEngine;

public class Bomb : MonoBehaviour
{
	const float BombRadius = 10f;

	public void Explode()
	{
		Vector3 here = transform.position;
		foreach (Object o in FindObjectsOfType(typeof(Enemy)))
		{
			Enemy enemy = o as Enemy;
			if (enemy != null && Vector2.Distance(enemy.transform.position, here) <= BombRadius)
				Destroy(enemy.gameObject);
		}
		Destroy(gameObject);
	}
}
