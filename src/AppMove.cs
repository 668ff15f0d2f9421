/// <summary>
/// Stores the last requested move and sub type statically, then loads MainScene through AppScene.
/// </summary>
public class AppMove
{
    public static int moveType { get; private set; }
    public static int subType { get; private set; }

    public static void Action(int moveType, int subType)
    {
        AppMove.moveType = moveType;
        AppMove.subType = subType;
        AppScene.Load(SceneType.MainScene);
    }
}
