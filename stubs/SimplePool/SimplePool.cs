// Stand-in for SimplePool (the small object-pool script): Spawn reuses an inactive copy made from the
// same prefab (one not destroyed since, as by a scene load) or instantiates one; Despawn deactivates a
// pooled copy and keeps it for reuse, and destroys an object that no pool made.
using System.Collections.Generic;
using UnityEngine;

public static class SimplePool
{
    static readonly Dictionary<GameObject, Stack<GameObject>> inactive = new Dictionary<GameObject, Stack<GameObject>>(ReferenceEqualityComparer.Instance);
    static readonly Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject>(ReferenceEqualityComparer.Instance);

    public static GameObject Spawn(GameObject prefab)
    {
        if (!inactive.TryGetValue(prefab, out Stack<GameObject> pool)) inactive[prefab] = pool = new Stack<GameObject>();
        while (pool.Count > 0)
        {
            GameObject go = pool.Pop();
            if (go == null)
            {
                prefabOf.Remove(go);
                continue;
            }
            go.SetActive(true);
            return go;
        }
        GameObject copy = Object.Instantiate(prefab);
        prefabOf[copy] = prefab;
        return copy;
    }

    public static void Despawn(GameObject go)
    {
        if (!prefabOf.TryGetValue(go, out GameObject prefab))
        {
            Object.Destroy(go);
            return;
        }
        Stack<GameObject> pool = inactive[prefab];
        if (pool.Contains(go)) return;
        go.SetActive(false);
        pool.Push(go);
    }
}
