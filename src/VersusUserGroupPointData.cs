/// <summary>
/// One rank class row with its icon, name string and inclusive point range.
/// </summary>
public class VersusUserGroupPointData
{
    public Versus.eModeType modeType;
    public int classID;
    public int classNameStringID;
    public string classIcon;
    public bool isTopRank;
    public int minPoint;
    public int maxPoint;
}
