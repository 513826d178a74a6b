// Replaces PathologicalGames PoolManager's SpawnPool: spawns, reuses and despawns instances of prefabs.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		internal static string pendingName;

		public string poolName = "";

		Dictionary<Transform, PrefabPool> prefabPools = new Dictionary<Transform, PrefabPool>();
		// Which prefab pool an instance belongs to, and how many times it was spawned (to drop stale delayed despawns).
		Dictionary<Transform, PrefabPool> owners = new Dictionary<Transform, PrefabPool>();
		Dictionary<Transform, int> spawnCounts = new Dictionary<Transform, int>();

		public Transform group { get { return transform; } }

		void Awake()
		{
			if (pendingName != null)
				poolName = pendingName;
			else if (string.IsNullOrEmpty(poolName))
			{
				poolName = gameObject.name.Replace("(Clone)", "");
				if (poolName.EndsWith("Pool") && poolName.Length > 4)
					poolName = poolName.Substring(0, poolName.Length - 4);
			}
			PoolManager.Pools.Add(this);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			PrefabPool pp;
			if (!prefabPools.TryGetValue(prefab, out pp))
			{
				pp = new PrefabPool(prefab);
				prefabPools[prefab] = pp;
			}

			Transform inst = null;
			while (pp.despawned.Count > 0 && inst == null)
			{
				inst = pp.despawned[pp.despawned.Count - 1];
				pp.despawned.RemoveAt(pp.despawned.Count - 1);
			}
			if (inst == null)
			{
				GameObject go = (GameObject)Object.Instantiate(prefab.gameObject, pos, rot);
				inst = go.transform;
				pp.created++;
				inst.name = prefab.name + pp.created.ToString("000");
				owners[inst] = pp;
			}

			inst.parent = group;
			inst.position = pos;
			inst.rotation = rot;
			pp.spawned.Add(inst);
			int n;
			spawnCounts.TryGetValue(inst, out n);
			spawnCounts[inst] = n + 1;

			inst.gameObject.SetActive(true);
			inst.gameObject.BroadcastMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
			return inst;
		}

		// Plays the spawned system and despawns it once it is no longer alive.
		public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot)
		{
			Transform inst = Spawn(prefab.transform, pos, rot);
			ParticleSystem ps = inst.GetComponent<ParticleSystem>();
			ps.Play(true);
			StartCoroutine(DespawnWhenDone(inst, spawnCounts[inst], ps, null));
			return ps;
		}

		// Plays the spawned source and despawns it once it stops playing.
		public AudioSource Spawn(AudioSource prefab, Vector3 pos, Quaternion rot)
		{
			Transform inst = Spawn(prefab.transform, pos, rot);
			AudioSource src = inst.GetComponent<AudioSource>();
			src.Play();
			StartCoroutine(DespawnWhenDone(inst, spawnCounts[inst], null, src));
			return src;
		}

		public bool IsSpawned(Transform instance)
		{
			PrefabPool pp;
			return instance != null && owners.TryGetValue(instance, out pp) && pp.spawned.Contains(instance);
		}

		public void Despawn(Transform instance)
		{
			PrefabPool pp;
			if (instance == null || !owners.TryGetValue(instance, out pp) || !pp.spawned.Contains(instance))
			{
				Debug.LogWarning("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " was not spawned by this pool");
				return;
			}
			pp.spawned.Remove(instance);
			instance.gameObject.BroadcastMessage("OnDespawned", this, SendMessageOptions.DontRequireReceiver);
			if (instance == null) return; // destroyed by its own OnDespawned
			instance.parent = group;
			instance.gameObject.SetActive(false);
			pp.despawned.Add(instance);
		}

		public void Despawn(Transform instance, float seconds)
		{
			if (!IsSpawned(instance))
			{
				Despawn(instance); // reports the error
				return;
			}
			StartCoroutine(DespawnLater(instance, spawnCounts[instance], seconds));
		}

		public void DespawnAll()
		{
			List<Transform> all = new List<Transform>();
			foreach (PrefabPool pp in prefabPools.Values)
			{
				pp.spawned.RemoveAll(t => t == null);
				all.AddRange(pp.spawned);
			}
			foreach (Transform t in all)
				if (IsSpawned(t)) Despawn(t);
		}

		IEnumerator DespawnLater(Transform instance, int spawnCount, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			if (IsSpawned(instance) && spawnCounts[instance] == spawnCount) Despawn(instance);
		}

		IEnumerator DespawnWhenDone(Transform instance, int spawnCount, ParticleSystem ps, AudioSource src)
		{
			yield return null;
			while (IsSpawned(instance) && spawnCounts[instance] == spawnCount
				&& (ps != null ? ps.IsAlive(true) : src.isPlaying))
				yield return null;
			if (IsSpawned(instance) && spawnCounts[instance] == spawnCount) Despawn(instance);
		}
	}

	// The spawned and despawned instances of one prefab in a SpawnPool.
	internal class PrefabPool
	{
		public Transform prefab;
		public int created;
		public List<Transform> spawned = new List<Transform>();
		public List<Transform> despawned = new List<Transform>();

		public PrefabPool(Transform prefab) { this.prefab = prefab; }
	}
}
