/*
 * Gets a UI's GameObject from its UIResc: the held prefab first, else a Resources load by path.
 */
using UnityEngine;

public class UIManager
{
    public static GameObject LoadOBJ(UIResc resc)
    {
        if (null != resc.prefab)
        {
            return resc.prefab.gameObject;
        }
        return Resources.Load<GameObject>(resc.path);
    }
}
