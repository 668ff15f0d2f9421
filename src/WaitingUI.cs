/// <summary>
/// Shows or hides the waiting UI through MainUI, passing the UI/WaitingUI resource when showing it.
/// </summary>
public class WaitingUI : UIBase
{
    public static void Active(bool isActive)
    {
        if (isActive)
        {
            MainUI.ActiveUI<WaitingUI>(UI.WaitingUI, new UIResc("UI/WaitingUI"), true);
        }
        else
        {
            MainUI.InactiveUI<WaitingUI>(UI.WaitingUI);
        }
    }
}
