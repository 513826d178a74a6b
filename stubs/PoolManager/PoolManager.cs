// Replaces PathologicalGames PoolManager: the static registry of spawn pools by name (PoolManager.Pools).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

		static PoolManager()
		{
			Host.Resetting += Pools.Clear;
		}
	}

	public class SpawnPoolsDict
	{
		public delegate void OnCreatedDelegate(SpawnPool pool);

		Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();
		Dictionary<string, OnCreatedDelegate> onCreated = new Dictionary<string, OnCreatedDelegate>();

		public int Count { get { return pools.Count; } }

		public SpawnPool this[string poolName]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(poolName, out pool))
					throw new KeyNotFoundException("PoolManager: no pool named '" + poolName + "'");
				return pool;
			}
		}

		public bool ContainsKey(string poolName) { return pools.ContainsKey(poolName); }

		public bool TryGetValue(string poolName, out SpawnPool pool) { return pools.TryGetValue(poolName, out pool); }

		public void AddOnCreatedDelegate(string poolName, OnCreatedDelegate createdDelegate)
		{
			OnCreatedDelegate d;
			onCreated.TryGetValue(poolName, out d);
			onCreated[poolName] = d + createdDelegate;
		}

		// A new GameObject named poolName + "Pool" holding the pool.
		public SpawnPool Create(string poolName)
		{
			return Create(poolName, new GameObject(poolName + "Pool"));
		}

		// Adds the pool to the given GameObject.
		public SpawnPool Create(string poolName, GameObject owner)
		{
			SpawnPool.pendingName = poolName;
			SpawnPool pool = owner.AddComponent<SpawnPool>();
			SpawnPool.pendingName = null;
			pool.poolName = poolName;
			Add(pool); // no-op when Awake already registered it
			return pool;
		}

		// Removes the pool and destroys its GameObject (with everything in its group).
		public bool Destroy(string poolName)
		{
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool))
			{
				Debug.LogError("PoolManager: cannot destroy pool '" + poolName + "', it does not exist");
				return false;
			}
			pools.Remove(poolName);
			UnityEngine.Object.Destroy(pool.gameObject);
			return true;
		}

		internal void Add(SpawnPool pool)
		{
			SpawnPool old;
			if (pools.TryGetValue(pool.poolName, out old))
			{
				if (old == pool) return;
				if (old != null) Debug.LogWarning("PoolManager: pool '" + pool.poolName + "' replaced by a new one");
			}
			pools[pool.poolName] = pool;
			OnCreatedDelegate d;
			if (onCreated.TryGetValue(pool.poolName, out d) && d != null) d(pool);
		}

		internal void Remove(SpawnPool pool)
		{
			SpawnPool cur;
			if (pool.poolName != null && pools.TryGetValue(pool.poolName, out cur) && ReferenceEquals(cur, pool))
				pools.Remove(pool.poolName);
		}

		internal void Clear()
		{
			pools.Clear();
			onCreated.Clear();
		}
	}
}
