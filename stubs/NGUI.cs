// Stand-in for NGUI: the widgets that Program sets hold their state and draw nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text { get; set; }
}

public class UISprite : MonoBehaviour
{
    public string spriteName { get; set; }
}

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition()
    {
    }
}

public class UIGrid : MonoBehaviour
{
    public bool repositionNow { get; set; }

    public void Reposition()
    {
        repositionNow = false;
    }
}
