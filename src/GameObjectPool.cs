/*
 * Recycles copies of one prefab as children of other objects. MakeComponent attaches the pool to
 * an owner and instantiates count inactive copies under it. AddChild hands out a copy, reparented
 * and active, and Remove sends every used copy under a given parent back to the pool, inactive.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameObjectPool : MonoBehaviour
{
    private GameObject prefab;
    private List<GameObject> freeObjects = new List<GameObject>();
    private List<GameObject> usedObjects = new List<GameObject>();

    public static GameObjectPool MakeComponent(GameObject owner, GameObject prefab, int count)
    {
        GameObjectPool pool = owner.AddComponent<GameObjectPool>();
        pool.prefab = prefab;
        for (int i = 0; i < count; ++i)
        {
            GameObject go = Instantiate(prefab, pool.transform);
            go.SetActive(false);
            pool.freeObjects.Add(go);
        }
        return pool;
    }

    public GameObject AddChild(GameObject parent)
    {
        // Takes the first free copy. With none free it instantiates a new one, which Remove later
        // adds to the free list too, so the pool grows.
        GameObject go = (0 < freeObjects.Count) ? freeObjects[0] : Instantiate(prefab);
        freeObjects.Remove(go);
        usedObjects.Add(go);
        go.transform.SetParent(parent.transform);
        go.SetActive(true);
        return go;
    }

    public bool Remove(GameObject parent)
    {
        // Only direct children of parent match.
        List<GameObject> removeObjects = usedObjects.FindAll(go => go.transform.parent == parent.transform);
        foreach (GameObject go in removeObjects)
        {
            go.SetActive(false);
            go.transform.SetParent(transform);
            usedObjects.Remove(go);
            freeObjects.Add(go);
        }
        return 0 < removeObjects.Count;
    }
}
