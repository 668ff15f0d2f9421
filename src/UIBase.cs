/*
 * Base for MainUI screens: no-op hooks, and OnBackKey returns true, so Escape hides them.
 */
using UnityEngine;

public class UIBase : MonoBehaviour
{
    public virtual void Init()
    {
    }

    public virtual void Clear()
    {
    }

    public virtual bool OnBackKey()
    {
        return true;
    }

    public void SetActive(bool isActive)
    {
        gameObject.SetActive(isActive);
    }
}
