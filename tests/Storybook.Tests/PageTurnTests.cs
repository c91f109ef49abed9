/*
 * Checks the page arrows and the escape key. The next arrow goes to sceneNum + 1 through its
 * loader, or from page 20 to the menu. The previous arrow goes to sceneNum - 1, or from page 1 to
 * the menu. Leaving the book this way also removes the music object. Both arrows ignore taps until
 * their press lock has cleared.
 */
using UnityEngine;
using Xunit;

public class PageTurnTests : World
{
    /// <summary>The next button at the bottom left of the 587x800 layout, and its loader.</summary>
    private static arrowR_1pg NextButton()
    {
        // The loader is its own script object and stays inactive until the arrow is pressed.
        arrowR_1pg arrow = Script<arrowR_1pg>("arrowR");
        arrow.keyButton = new Texture2D(100, 100);
        arrow.loadingObj = Script<nextScene>("loading").transform;
        arrow.KoreanObject = Make("say_kor").transform;
        arrow.EnglishObject = Make("say_eng").transform;
        arrow.JapaneseObject = Make("say_jap").transform;
        return arrow;
    }

    private static arrowL_1pg PreviousButton()
    {
        arrowL_1pg arrow = Script<arrowL_1pg>("arrowL");
        arrow.keyButton = new Texture2D(100, 100);
        arrow.beforeScene = Script<beforeScene>("before").transform;
        arrow.KoreanObject = Make("say_kor").transform;
        arrow.EnglishObject = Make("say_eng").transform;
        arrow.JapaneseObject = Make("say_jap").transform;
        return arrow;
    }

    /// <summary>Taps the button drawn at the bottom left of the layout.</summary>
    private static void TapCorner()
    {
        Tap(0.08f, 0.06f);
        EngineHost.Step(0.02f);
    }

    [Fact]
    public void TheNextButtonShowsTheLoaderWhichLoadsTheNextPage()
    {
        SceneState.sceneNum = 5;
        arrowR_1pg arrow = NextButton();
        // 1.1 s passes first; the next test shows that a tap at 0.5 s is ignored.
        EngineHost.Run(1.1f);
        Assert.False(arrow.loadingObj.gameObject.active);

        TapCorner();

        // Turning the page hides the English text object.
        Assert.False(arrow.EnglishObject.gameObject.active);
        Assert.Equal("scene_6", Application.loadedLevelName);
    }

    [Fact]
    public void APressBeforeTheLockClearsDoesNothing()
    {
        SceneState.sceneNum = 5;
        // With pressLock at 1, a tap at 0.5 s does nothing, while a tap after 1.1 s in all turns
        // the page.
        arrowR_1pg.pressLock = 1;
        arrowR_1pg arrow = NextButton();
        EngineHost.Run(0.5f);

        TapCorner();
        Assert.False(arrow.loadingObj.gameObject.active);
        Assert.Equal("", Application.loadedLevelName);

        EngineHost.Run(0.6f);
        TapCorner();
        Assert.Equal("scene_6", Application.loadedLevelName);
    }

    [Fact]
    public void TheLastPageTurnsToTheMenuAndEndsTheMusic()
    {
        // 20 is the last page, so the next arrow goes to main_menu instead of scene_21.
        SceneState.sceneNum = 20;
        GameObject music = Music();
        NextButton();
        EngineHost.Run(1.1f);

        TapCorner();

        Assert.Equal("main_menu", Application.loadedLevelName);
        // The comparison is true once the music object has been destroyed by the move to the menu.
        Assert.True(music == null);
    }

    [Fact]
    public void ThePreviousButtonLoadsThePageBeforeAndPageOneGoesToTheMenu()
    {
        SceneState.sceneNum = 5;
        PreviousButton();
        EngineHost.Run(0.6f);
        TapCorner();
        Assert.Equal("scene_4", Application.loadedLevelName);

        // Page one is built fresh here, since the load to scene_4 has unmade page five's objects.
        SceneState.sceneNum = 1;
        GameObject music = Music();
        PreviousButton();
        EngineHost.Run(0.6f);
        TapCorner();
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.True(music == null);
    }

    [Fact]
    public void EscapeLeavesTheBookForTheMenu()
    {
        GameObject music = Music();
        Script<sceneQuit>("quit");
        // The key press takes effect in the next Step, which also runs the load.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(0.02f);
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.True(music == null);
    }
}
