/*
 * Holds two offsets plus MbUFoOFlamki and EnemyBoss references, with no behavior of its own.
 */
using UnityEngine;

public class MegaBoss : MonoBehaviour {

	public float RightOffset;
	public float LeftOffset;
	public Transform MbUFoOFlamki;
	public EnemyBoss EnemyBossSkr;
}
