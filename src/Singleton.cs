/// <summary>
/// Inst opens T via MainUI; T's name must be a UI member.
/// </summary>
public class Singleton<T> where T : UIBase
{
    public static T Inst
    {
        get { return MainUI.ActiveUI<T>((UI)System.Enum.Parse(typeof(UI), typeof(T).Name), new UIResc("UI/" + typeof(T).Name), true, false); }
    }
}
