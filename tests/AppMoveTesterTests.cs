/*
 * Clicks on the AppMoveTester panel: a point inside a button sets AppMove's move and sub type and
 * loads MainScene, while a missed point or no point keeps the last codes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AppMoveTesterTests
{
    [Fact]
    public void ClickInsideAButtonMovesWithItsCodes()
    {
        GameObject panel = new GameObject("AppMoveTester");
        AppMoveTester.Build(panel);
        SceneManager.LoadScene("LoginScene");

        Scene.Click(panel, new Vector2(10, 140));
        Assert.Equal((120, 1), (AppMove.moveType, AppMove.subType));
        Assert.Equal("MainScene", SceneManager.loadedScene);

        // (708, 299) misses and (707, 297) hits, so a button edge lies between them.
        Scene.Click(panel, new Vector2(708, 299));
        Scene.Click(panel, null);
        Assert.Equal((120, 1), (AppMove.moveType, AppMove.subType));

        Scene.Click(panel, new Vector2(707, 297));
        Assert.Equal((800, 800), (AppMove.moveType, AppMove.subType));
    }
}
