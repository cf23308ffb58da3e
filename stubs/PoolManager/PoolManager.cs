// Stand-in for PathologicalGames PoolManager (PoolManager, SpawnPoolsDict, SpawnPool): only the members the game calls.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    /// <summary>The pools by name. A SpawnPool in the scene adds itself when it wakes and leaves when destroyed.</summary>
    public class SpawnPoolsDict
    {
        public delegate void OnCreatedDelegate(SpawnPool pool);

        private readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        public SpawnPool this[string key]
        {
            get
            {
                SpawnPool pool;
                if (!pools.TryGetValue(key, out pool) || pool == null)
                    throw new KeyNotFoundException("No SpawnPool named '" + key + "' in the scene");
                return pool;
            }
        }

        internal void Add(SpawnPool pool) { pools[pool.poolName] = pool; }

        internal void Remove(SpawnPool pool)
        {
            SpawnPool cur;
            if (pools.TryGetValue(pool.poolName, out cur) && ReferenceEquals(cur, pool))
                pools.Remove(pool.poolName);
        }
    }

    /// <summary>
    /// A pool of instances kept under this object. Spawn reuses a despawned instance of the same prefab or clones
    /// the prefab; Despawn sends OnDespawned and deactivates; SelfDestruct drops an instance from the pool.
    /// </summary>
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";

        private readonly List<Transform> spawned = new List<Transform>();
        private readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
        private readonly Dictionary<Transform, List<Transform>> despawned = new Dictionary<Transform, List<Transform>>();

        void Awake()
        {
            if (string.IsNullOrEmpty(poolName))
                poolName = gameObject.name;
            PoolManager.Pools.Add(this);
        }

        void OnDestroy()
        {
            PoolManager.Pools.Remove(this);
        }

        public Transform Spawn(Transform prefab)
        {
            Transform inst = null;
            List<Transform> free;
            if (despawned.TryGetValue(prefab, out free))
            {
                while (free.Count > 0 && inst == null)
                {
                    inst = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                }
            }
            if (inst == null)
            {
                inst = ((GameObject)Object.Instantiate(prefab.gameObject)).transform;
                inst.gameObject.name = prefab.gameObject.name;
                inst.parent = transform;
                prefabOf[inst] = prefab;
            }
            spawned.Add(inst);
            inst.gameObject.SetActive(true);
            inst.gameObject.SendMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        public void Despawn(Transform instance)
        {
            if (instance == null || !spawned.Remove(instance))
                return;
            instance.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
            Transform prefab;
            if (instance != null && prefabOf.TryGetValue(instance, out prefab))
            {
                instance.gameObject.SetActive(false);
                List<Transform> free;
                if (!despawned.TryGetValue(prefab, out free))
                    despawned[prefab] = free = new List<Transform>();
                free.Add(instance);
            }
        }

        public void DespawnAll()
        {
            foreach (Transform t in spawned.ToArray())
                Despawn(t);
        }

        /// <summary>Drops the instance from the pool's books; the caller destroys it.</summary>
        public void SelfDestruct(Transform instance)
        {
            spawned.Remove(instance);
            prefabOf.Remove(instance);
            foreach (List<Transform> free in despawned.Values)
                free.Remove(instance);
        }
    }
}
