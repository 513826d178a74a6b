// Replaces the Unity 2D Platformer sample's Enemy: an enemy that dies after enough hits.
using UnityEngine;

public class Enemy : MonoBehaviour
{
	int hp = 2;

	// One hit; at no health left the enemy is destroyed.
	public void Hurt()
	{
		hp--;
		if (hp <= 0)
			Destroy(gameObject);
	}
}
