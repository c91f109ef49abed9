/*
 * Checks the main menu. The language buttons set SceneState.languageMode, and the play buttons set
 * playMode and load the loading scene. The loading scene then goes on by GameBootstrap.loadingNum:
 * scene_1 for the story, voice_record after VOICE. The music toggle flips GameBootstrap.bgm, the
 * music's mute flag and its own texture together.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World
{
    private GameBootstrap Menu()
    {
        // The buttons are spread so each tap point below hits one: languages across the row at
        // 0.8, TOUCH and AUTO at 0.5, VOICE at 0.2.
        GameBootstrap menu = Script<GameBootstrap>("menu");
        menu.korBtn = Button("KOR", 0.2f, 0.8f);
        menu.engBtn = Button("ENG", 0.4f, 0.8f);
        menu.japBtn = Button("JAP", 0.6f, 0.8f);
        menu.recBtn = Button("REC", 0.8f, 0.8f);
        menu.touchBtn = Button("TOUCH", 0.3f, 0.5f);
        menu.autoBtn = Button("AUTO", 0.7f, 0.5f);
        menu.voiceBtn = Button("VOICE", 0.5f, 0.2f);
        return menu;
    }

    /// <summary>The loading scene as loaded after the menu.</summary>
    private static void Loading()
    {
        // The loading scene's script and bar; one frame lets it load the level it picks.
        Script<loading>("loading").loadingBar = Button("loadingBar", 0.5f, 0.5f);
        EngineHost.Step(0.02f);
    }

    [Fact]
    public void EnglishAndTheAutoStoryButtonLeadThroughLoadingToPageOne()
    {
        SceneState.playMode = "TOUCH";
        SceneState.languageMode = "KOR";
        Menu();

        Tap(0.4f, 0.8f);
        Assert.Equal("ENG", SceneState.languageMode);
        // A language button alone loads nothing; only a play button does.
        Assert.Equal("", Application.loadedLevelName);
        Tap(0.7f, 0.5f);

        Assert.Equal("AUTO", SceneState.playMode);
        Assert.Equal("loading", Application.loadedLevelName);
        // Find gives null because the load has unmade the menu object.
        Assert.Null(GameObject.Find("menu"));
        Loading();
        Assert.Equal("scene_1", Application.loadedLevelName);
    }

    [Fact]
    public void EachLanguageButtonSetsItsModeAndTouchStartsTheStoryInTouchMode()
    {
        SceneState.playMode = "AUTO";
        Menu();
        Tap(0.6f, 0.8f);
        Assert.Equal("JAP", SceneState.languageMode);
        Tap(0.8f, 0.8f);
        Assert.Equal("REC", SceneState.languageMode);
        Tap(0.2f, 0.8f);
        Assert.Equal("KOR", SceneState.languageMode);
        Tap(0.3f, 0.5f);
        Assert.Equal("TOUCH", SceneState.playMode);
        // TOUCH sets loadingNum to 1, the value that leads to scene_1.
        Assert.Equal(1, GameBootstrap.loadingNum);
        Assert.Equal("loading", Application.loadedLevelName);
    }

    [Fact]
    public void TheVoiceRecordButtonLeadsThroughLoadingToTheRecordingPage()
    {
        GameBootstrap.loadingNum = 1;
        Menu();

        Tap(0.5f, 0.2f);

        // VOICE sets loadingNum to 2, and with 2 the loading scene goes to voice_record.
        Assert.Equal(2, GameBootstrap.loadingNum);
        Assert.Equal("loading", Application.loadedLevelName);
        Loading();
        Assert.Equal("voice_record", Application.loadedLevelName);
    }

    [Fact]
    public void TheMusicToggleMutesTheBackgroundMusicAndThenPlaysItAgain()
    {
        // bgm starts at 1 with the music on; the first tap gives 0, mute and Down, and the second
        // tap gives 1, sound and Up.
        GameBootstrap.bgm = 1;
        GameObject music = Music();
        ToggleButton toggle = Button("toggle", 0.9f, 0.9f).gameObject.AddComponent<ToggleButton>();
        toggle.Up = new Texture2D(80, 80);
        toggle.Down = new Texture2D(80, 80);

        Tap(0.9f, 0.9f);
        Assert.Equal(0, GameBootstrap.bgm);
        Assert.True(music.audio.mute);
        Assert.Same(toggle.Down, toggle.guiTexture.texture);

        Tap(0.9f, 0.9f);
        Assert.Equal(1, GameBootstrap.bgm);
        Assert.False(music.audio.mute);
        Assert.Same(toggle.Up, toggle.guiTexture.texture);
    }
}
