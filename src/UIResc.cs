/// <summary>
/// Names a UI either by resource path or by prefab object.
/// </summary>
public class UIResc
{
    public string path;
    public UIBase prefab;

    public UIResc(string path)
    {
        this.path = path;
    }

    public UIResc(UIBase prefab)
    {
        this.prefab = prefab;
    }
}
