/*
 * Tests the account-link popup through the scene fixture. They check each platform's link label
 * and button, that declining a link restores the signed-in user, that accepting links the account
 * and returns to LoginScene, that an account owned by another user key signs that user in, and
 * that the back key closes the front-most UI first. Static SDK and UI state is shared, so tests
 * run one at a time.
 */
using Gong.Platform;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AccountInfoPopupTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this setup runs before each Fact, with -1 as the
    /// platform before any login.
    /// </summary>
    public AccountInfoPopupTests()
    {
        Scene.Make();
        SceneManager.LoadScene("MainScene");
        LoginState.platformType = -1;
        AccountInfoPopup.Open();
    }

    [Fact]
    public void OpenShowsEachPlatformsLinkState()
    {
        Assert.Equal("AccountInfoPopup\n  labelFacebook \"\"\n  labelGooglePlus \"\"\n  labelGooglePlay \"연동완료 : gplay-5521\"\n"
            + "  buttonFacebook\n  buttonGooglePlus\n  textureGooglePlay\n", Scene.Print());
    }

    [Fact]
    public void NoRestoresTheUserAndYesLinksTheAccount()
    {
        Scene.Press("AccountInfoPopup", "OnLinkFacebook");
        Assert.Contains("Facebook(lee@facebook.com) 을 추가 연동하여", Scene.Print());
        // Cancel must put back user key 100231 with no Facebook ID, keeping MainScene.
        Scene.Press("MessageLogoBoxUI", "OnCancel");
        Assert.Equal("100231", GPSDK.getUser().platformUID);
        Assert.Null(GPSDK.getUser().facebookID);
        Assert.Equal("MainScene", SceneManager.loadedScene);

        Scene.Press("AccountInfoPopup", "OnLinkFacebook");
        Scene.Press("MessageLogoBoxUI", "OnOk");
        Assert.Equal("", Scene.Print());
        // Platform type 0 is Facebook, recorded for the next login.
        Assert.Equal(0, LoginState.platformType);
        Assert.Equal("LoginScene", SceneManager.loadedScene);
        AccountInfoPopup.Open();
        Assert.Contains("labelFacebook \"연동완료 : lee@facebook.com\"\n  labelGooglePlus \"\"", Scene.Print());
        Assert.DoesNotContain("buttonFacebook", Scene.Print());
    }

    [Fact]
    public void YesOnAnAccountOfAnotherUserSignsThatUserIn()
    {
        Scene.Press("AccountInfoPopup", "OnLinkGooglePlus");
        Assert.Contains("Google+(kim@gmail.com) 계정은\n100877 유저키의 게임 데이터를 사용 중인", Scene.Print());
        Scene.Press("MessageLogoBoxUI", "OnOk");
        Assert.Equal("100877", GPSDK.getUser().platformUID);
        Assert.Equal(1, LoginState.platformType);
        Assert.Equal("LoginScene", SceneManager.loadedScene);
    }

    [Fact]
    public void BackKeyClosesTheFrontMostUI()
    {
        Scene.Press("AccountInfoPopup", "OnLinkGooglePlus");
        // The message box opened as a popup, so it is last in MainUI's order and closes on the
        // first back press; the popup beneath closes on the second.
        Scene.PressBack();
        Assert.StartsWith("AccountInfoPopup\n", Scene.Print());
        Assert.DoesNotContain("MessageLogoBoxUI", Scene.Print());
        Assert.Equal("100231", GPSDK.getUser().platformUID);
        Scene.PressBack();
        Assert.Equal("", Scene.Print());
    }
}
