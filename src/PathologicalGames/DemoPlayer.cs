/*
 * Keeps a life total for an object with a required Targetable. Each hit's "Life" entries add to it
 * and its "Damage" entries subtract. At zero or below the object spawns an explosion, deactivates
 * itself and stays dead, and the total is drawn on screen.
 */
using UnityEngine;

namespace PathologicalGames
{
	[RequireComponent(typeof(Targetable))]
	public class DemoPlayer : MonoBehaviour
	{
		public ParticleSystem explosion;

		protected bool isDead = false;
		public int life = 100;

		protected void Awake()
		{
			Targetable tbl = GetComponent<Targetable>();
			tbl.AddOnHitDelegate(OnHit);
		}

		protected void OnHit(EventInfoList infoList, Target target)
		{
			// Later hits are ignored after death, so the explosion is spawned at most once.
			if (isDead) { return; }

			foreach (EventInfo info in infoList)
			{
				switch (info.name)
				{
					case "Life":
						life += (int)info.value;
						break;

					case "Damage":
						life -= (int)info.value;
						break;
				}
			}

			if (life <= 0)
			{
				isDead = true;
				Instantiate(explosion.gameObject, transform.position, transform.rotation);
				gameObject.SetActive(false);
			}
		}

		protected void OnGUI()
		{
			GUI.Label(new Rect(10, 10, 100, 20), "LIFE: " + life);
		}
	}
}
