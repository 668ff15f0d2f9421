/*
 * Drives the program through three flows in a fixed order: the account popup with its link
 * dialogs, the debug move panel, and the weekly versus reward box. Steps share the UI tree and the
 * signed-in user, and a press fails when its path is not on screen, so each step depends on the
 * ones before it.
 */
using System;
using Gong.Platform;
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays Unity's part: makes the scene, then runs each job as a player would and prints the screen after each step.
public static class Start
{
    public static void Main()
    {
        // Must come first: it creates the MainUI root and registers every prefab the later steps
        // load.
        Scene.Make();

        Step("Account info popup opens (guest, Google Play linked)", () => AccountInfoPopup.Open());
        Step("Link Facebook", () => Scene.Press("AccountInfoPopup", "OnLinkFacebook"));
        Step("예", () => Scene.Press("MessageLogoBoxUI", "OnOk"));
        Step("Account info popup opens again", () => AccountInfoPopup.Open());
        Step("Link Google+ (an account of another user key)", () => Scene.Press("AccountInfoPopup", "OnLinkGooglePlus"));
        Step("아니오", () => Scene.Press("MessageLogoBoxUI", "OnCancel"));
        // Shows whose platformUID is signed in once the dialog has been answered.
        Console.WriteLine("signed in: user key " + GPSDK.getUser().platformUID);
        Step("Back key", Scene.PressBack);

        // This panel is built outside MainUI, so the printed screens never show it.
        GameObject panel = new GameObject("AppMoveTester");
        AppMoveTester.Build(panel);
        Step("Debug move panel, no click", () => Click(panel, null));
        Step("Click 인벤 보관함", () => Click(panel, new Vector2(15, 145)));
        Step("Click 상점 월정액", () => Click(panel, new Vector2(615, 265)));

        Step("Weekly reward box opens (top-ranked user)", () => VersusWeeklyRewardBoxUI.Open(Scene.TopUser()));
        Step("Press a reward item", () => Scene.Press(Scene.RewardItemPath, "OnPress", true));
        Step("Release it", () => Scene.Press(Scene.RewardItemPath, "OnPress", false));
        Step("Close button", () => Scene.Press("VersusWeeklyRewardBoxUI", "OnClose"));
        Step("Back key", Scene.PressBack);
        Step("Weekly reward box opens (unranked user)", () => VersusWeeklyRewardBoxUI.Open(Scene.NewUser()));
        Step("VersusWeeklyRewardBoxUI.Close()", VersusWeeklyRewardBoxUI.Close);
    }

    private static void Step(string title, Action action)
    {
        Console.WriteLine("\n== " + title);
        action();
        Console.Write(Scene.Print());
    }

    private static void Click(GameObject panel, Vector2? point)
    {
        Scene.Click(panel, point);
        // Before any button fires, this prints AppMove: 0/0, scene: with nothing after it, since
        // both ints default to 0 and a null scene name appends as empty text.
        Console.WriteLine("AppMove: " + AppMove.moveType + "/" + AppMove.subType + ", scene: " + SceneManager.loadedScene);
    }
}
