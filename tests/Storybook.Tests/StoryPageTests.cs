/*
 * These tests step story pages through time and check when each subtitle, animation and scene
 * change happens. The static SceneState.playMode and SceneState.languageMode are set before the
 * page script is created, and the tests show them deciding the outcome. AUTO pages start by
 * themselves and load the next scene at a fixed time. TOUCH pages wait for taps and only play the
 * page arrow. The language picks which subtitle object is shown, KOR using the name without a
 * suffix. PlayCounter takes the recorder's object name so a REC page's request can be counted, and
 * the door knob test switches mode partway through.
 */
using UnityEngine;
using Xunit;

public class StoryPageTests : World
{
    private SceneTwoStory PageTwo()
    {
        // The page arrow is created first so the page can find it, since TOUCH mode ends by
        // playing its arrowGo clip.
        Animated("pageArrow");
        SceneTwoStory page = Script<SceneTwoStory>("story");
        page.say_2 = Make("say_2", false).transform;
        page.say_2_eng = Make("say_2_eng", false).transform;
        page.say_2_jap = Make("say_2_jap", false).transform;
        return page;
    }

    [Fact]
    public void PageTwoInAutoShowsTheEnglishSubtitleAfterOneSecondAndLoadsPageThreeAfterTwelve()
    {
        SceneState.playMode = "AUTO";
        SceneState.languageMode = "ENG";
        SceneTwoStory page = PageTwo();

        // The subtitle is hidden at 0.9 s and showing at 1.1 s, so it appears at one second.
        EngineHost.Run(0.9f);
        Assert.False(page.say_2_eng.gameObject.active);
        EngineHost.Run(0.2f);
        Assert.True(page.say_2_eng.gameObject.active);
        // In ENG mode only say_2_eng shows, and the Korean say_2 stays hidden.
        Assert.False(page.say_2.gameObject.active);
        Assert.Equal(2, SceneState.sceneNum);

        // The running time reaches 11.9 s with nothing loaded, then 12.1 s with scene_3 loaded, so
        // the turn comes at twelve seconds.
        EngineHost.Run(10.8f);
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("scene_3", Application.loadedLevelName);
    }

    [Fact]
    public void PageTwoInTouchPlaysThePageArrowAndLoadsNothing()
    {
        SceneState.playMode = "TOUCH";
        SceneState.languageMode = "KOR";
        SceneTwoStory page = PageTwo();

        // Thirteen seconds is past the twelve at which AUTO would turn the page, so TOUCH mode is
        // shown never to turn it.
        EngineHost.Run(13);

        Assert.True(page.say_2.gameObject.active);
        Assert.True(Playing("pageArrow", "arrowGo"));
        Assert.Equal("", Application.loadedLevelName);
    }
}

/// <summary>A stand-in for RecordAudio that counts the phrases a page asks it to play.</summary>
public class PlayCounter : MonoBehaviour
{
    /// <summary>
    /// Play fills this list, so a test can compare the exact sequence of phrase numbers asked for,
    /// duplicates included.
    /// </summary>
    public readonly System.Collections.Generic.List<int> played = new System.Collections.Generic.List<int>();

    /// <summary>
    /// Play is private, so a page cannot call it directly, and any request must match it by name
    /// and int parameter.
    /// </summary>
    private void Play(int num)
    {
        played.Add(num);
    }
}

public class PageOneAndLastPageTests : World
{
    /// <summary>
    /// door1 starts shown and door2 hidden, as do the subtitles and buttons, and the asserts check
    /// them against these starting states.
    /// </summary>
    private SceneState PageOne()
    {
        SceneState story = Script<SceneState>("story");
        story.say_1 = Make("say_1", false).transform;
        story.say_1_eng = Make("say_1_eng", false).transform;
        story.say_1_jap = Make("say_1_jap", false).transform;
        story.door1 = Make("door1").transform;
        story.door2 = Make("door2", false).transform;
        story.touch = Button("touch", 0.5f, 0.5f);
        story.btn = Make("btn", false);
        story.btn2 = Make("btn2", false);
        Animated("curtainL");
        Animated("curtainR");
        Animated("hng_cube");
        Animated("pageArrow");
        return story;
    }

    [Fact]
    public void PageOneWaitsForATapThenOpensCurtainsSubtitleButtonsAndDoorsInTurn()
    {
        SceneState.playMode = "TOUCH";
        SceneState.languageMode = "JAP";
        SceneState story = PageOne();
        // In TOUCH mode nothing starts in three seconds until the touch button is tapped.
        EngineHost.Run(3);
        Assert.False(Playing("curtainL", "curtainOpen_L"));

        Tap(0.5f, 0.5f, 0.05f);
        Assert.True(Playing("curtainL", "curtainOpen_L") && Playing("curtainR", "curtainOpen_R"));
        Assert.False(story.touch.gameObject.active);
        // Counting from the tap's 0.05 s, the Japanese subtitle is hidden at 0.95 s and shown at
        // 1.15 s.
        EngineHost.Run(0.9f);
        Assert.False(story.say_1_jap.gameObject.active);
        EngineHost.Run(0.2f);
        Assert.True(story.say_1_jap.gameObject.active);
        Assert.False(story.btn.active);
        // At about 2.15 s after the tap both buttons are shown.
        EngineHost.Run(1);
        Assert.True(story.btn.active && story.btn2.active);
        // The doors swap between 5.95 s and 6.15 s after the tap, when the hinge plays hng1_out.
        EngineHost.Run(3.8f);
        Assert.True(story.door1.gameObject.active);
        EngineHost.Run(0.2f);
        Assert.False(story.door1.gameObject.active);
        Assert.True(story.door2.gameObject.active);
        Assert.True(Playing("hng_cube", "hng1_out"));

        // After 20 s in all the arrow plays, but TOUCH mode still loads no scene.
        EngineHost.Run(14);
        Assert.True(Playing("pageArrow", "arrowGo"));
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void PageOneInAutoStartsByItselfAndTurnsToPageTwoAt20Seconds()
    {
        SceneState.playMode = "AUTO";
        SceneState.languageMode = "KOR";
        SceneState story = PageOne();
        // One 0.05 s step is enough for AUTO mode to open the curtains with no tap.
        EngineHost.Step(0.05f);
        Assert.True(Playing("curtainL", "curtainOpen_L"));
        // The running time reaches 19.85 s with the scene unchanged, and scene_2 is loaded by
        // 20.05 s.
        EngineHost.Run(19.8f);
        Assert.True(story.say_1.gameObject.active);
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("scene_2", Application.loadedLevelName);
    }

    [Fact]
    public void TheDoorKnobsCloseAndOpenTheDoorsOnlyInTouchMode()
    {
        SceneState.playMode = "TOUCH";
        SceneState.languageMode = "KOR";
        SceneState story = PageOne();
        Camera eye = Eye();
        touch_door1 opener = Touchable<touch_door1>("knob1", new Vector3(-2, 0, 0));
        touch_door2 closer = Touchable<touch_door2>("knob2", new Vector3(2, 0, 0));
        opener.mycam = closer.mycam = eye;
        // Both knobs take the same target, so the taps below reach them only through their own
        // colliders at x = -2 and x = 2.
        opener.target = closer.target = opener.transform;
        EngineHost.Step(0.05f);

        // The knob at x = 2 is touch_door2, and tapping it brings back door1 and plays hng1_in.
        TapOn(new Vector3(2, 0, 0));
        Assert.True(story.door1.gameObject.active);
        Assert.False(story.door2.gameObject.active);
        Assert.True(Playing("hng_cube", "hng1_in"));
        TapOn(new Vector3(-2, 0, 0));
        Assert.False(story.door1.gameObject.active);
        Assert.True(story.door2.gameObject.active);

        // After the switch to AUTO, a tap on the same knob leaves door2 showing.
        SceneState.playMode = "AUTO";
        TapOn(new Vector3(2, 0, 0));
        Assert.True(story.door2.gameObject.active);
    }

    [Fact]
    public void APageInRecModeAsksForItsRecordedPhraseOnce()
    {
        SceneState.playMode = "TOUCH";
        SceneState.languageMode = "REC";
        // PlayCounter takes the name the recorder uses, so the page's request lands in its list.
        PlayCounter recorder = Script<PlayCounter>("Main Camera222");
        Animated("pageArrow");
        NarrationScene10 page = Script<NarrationScene10>("story");
        page.SubtitleRoot = Make("say_10", false).transform;

        EngineHost.Run(14);

        // Over 14 s page ten asks exactly once, for phrase 10, and REC mode shows no subtitle.
        Assert.Equal(new[] { 10 }, recorder.played);
        Assert.False(page.SubtitleRoot.gameObject.active);
    }

    [Fact]
    public void PageTwentyRaisesTheCurtainsPlaysTheEndingAndReturnsToTheMenu()
    {
        SceneState.playMode = "AUTO";
        SceneState.languageMode = "ENG";
        GameObject music = Music();
        Animated("cutainTextureL");
        Animated("cutainTextureR");
        Animated("theEnd");
        StoryTwenty page = Script<StoryTwenty>("story");
        page.sayEnglish = Make("say_20_eng", false).transform;

        // The running times of 20.9, 21.1, 23.9, 24.1, 25.9 and 26.1 s place the curtains at 21 s,
        // the ending at 24 s and the menu at 26 s.
        EngineHost.Run(20.9f);
        Assert.True(page.sayEnglish.gameObject.active);
        Assert.False(Playing("cutainTextureL", "cutainTextureL"));
        EngineHost.Run(0.2f);
        Assert.True(Playing("cutainTextureL", "cutainTextureL") && Playing("cutainTextureR", "cutainTextureR"));
        EngineHost.Run(2.8f);
        Assert.False(Playing("theEnd", "ending"));
        EngineHost.Run(0.2f);
        Assert.True(Playing("theEnd", "ending"));
        EngineHost.Run(1.8f);
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("main_menu", Application.loadedLevelName);
        // A destroyed Unity object equals null only through Unity's overloaded ==, so the test
        // uses it in place of Assert.Null.
        Assert.True(music == null);
    }
}
