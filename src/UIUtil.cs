/*
 * Setters for labels, sprites and active state that do nothing when the widget or object is null.
 */
using UnityEngine;

public class UIUtil
{
    public static void SetLabel(UILabel label, string text)
    {
        if (null != label)
        {
            label.text = text;
        }
    }

    /// <summary>
    /// The text is looked up before the null check, so an unknown id throws even when the label is
    /// null.
    /// </summary>
    public static void SetLabel(UILabel label, int stringID)
    {
        SetLabel(label, Manage.Utility.GetString(stringID));
    }

    public static void SetSprite(UISprite sprite, string spriteName)
    {
        if (null != sprite)
        {
            sprite.spriteName = spriteName;
        }
    }

    public static void SetActive(GameObject go, bool isActive)
    {
        if (null != go)
        {
            go.SetActive(isActive);
        }
    }

    public static void SetActive(Component component, bool isActive)
    {
        if (null != component)
        {
            component.gameObject.SetActive(isActive);
        }
    }
}
