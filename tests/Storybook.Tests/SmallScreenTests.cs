/*
 * These tests cover the small scripts: the hit counter, the info, exit and replay buttons, the
 * speaker, and the screens that keep the display lit, set text or open the recording page. Each
 * test builds objects through World, steps fixed-length frames, and then checks the script's
 * public fields, the drawn text, the loaded level, the quit flag or the one-shot clip.
 */
using UnityEngine;
using Xunit;

public class SmallScreenTests : World
{
    private static HitCounterGame Player()
    {
        // The player is a unit collider box at the origin. It has two GUITexts, one for the timer
        // and one for the hit count.
        HitCounterGame game = Touchable<HitCounterGame>("player", Vector3.zero);
        game.timerText = Make("timer").AddComponent<GUIText>();
        game.hitCount = Make("hits").AddComponent<GUIText>();
        return game;
    }

    private static Transform Thrown(string name, string tag)
    {
        // Thrown objects start at x 5, clear of the player's box. The tag is what decides whether
        // a touch counts.
        Collider thrown = Touchable<Collider>(name, new Vector3(5, 0, 0));
        thrown.tag = tag;
        return thrown.transform;
    }

    [Fact]
    public void HitsFromEnemiesCountAndFallingEndsTheRoundWithANewRecord()
    {
        HitCounterGame game = Player();
        Transform enemy = Thrown("ball", "enemy");
        Transform leaf = Thrown("leaf", "Untagged");
        EngineHost.Step(0.1f);

        // At x 0.5 the enemy's box overlaps the player's, and it stays there for ten frames yet
        // adds one hit. Moving it away and back adds the second. The untagged leaf overlaps too,
        // but it never counts. By the timer check, 1.3 seconds of frames have passed.
        enemy.position = new Vector3(0.5f, 0, 0);
        leaf.position = new Vector3(-0.5f, 0, 0);
        EngineHost.Run(1, 0.1f);
        enemy.position = new Vector3(5, 0, 0);
        EngineHost.Step(0.1f);
        enemy.position = Vector3.zero;
        EngineHost.Step(0.1f);
        Assert.Equal(2, game.numHits);
        Assert.StartsWith("Time : 28.", game.timerText.text);

        // Dropping the player to y -4 ends the round. Two hits beat the starting best of 0, so the
        // text shows the new best and the record notice.
        game.transform.position = new Vector3(0, -4, 0);
        EngineHost.Run(0.2f, 0.1f);
        Assert.Equal(2, game.bestScore);
        Assert.Contains("Your best:2", game.hitCount.text);
        Assert.Contains("NEW RECORD!", game.hitCount.text);
    }

    [Fact]
    public void ARoundBelowTheBestShowsNoRecordAndTimeUpLoadsTheFirstLevel()
    {
        HitCounterGame game = Player();
        // The best of 5 is above the one hit, so the round that ends by falling keeps the best and
        // shows no record notice.
        game.bestScore = 5;
        game.numHits = 1;
        game.transform.position = new Vector3(0, -4, 0);
        EngineHost.Step(0.1f);
        EngineHost.Step(0.1f);
        Assert.Equal(5, game.bestScore);
        Assert.DoesNotContain("NEW RECORD", game.hitCount.text);

        // After 29.9 seconds of frames nothing has loaded. After 30.2 seconds the first level,
        // index 0, is loaded and time is stopped.
        EngineHost.Run(29.7f, 0.1f);
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(0.3f, 0.1f);
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void InfoAndExitGoToTheMenuAndEndTheMusic()
    {
        GameObject music = Make("BGM");
        // Any tap makes info load the menu and destroy the BGM. exit_Btn reacts only to a tap on
        // its button, so the tap at 0.1, 0.1 leaves the music playing.
        Script<info>("info");
        Tap(0.5f, 0.5f);
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.True(music == null);

        music = Make("BGM");
        Script<exit_Btn>("exit").btn_exit = Button("exitButton", 0.9f, 0.9f);
        Tap(0.1f, 0.1f);
        Assert.False(music == null);
        Tap(0.9f, 0.9f);
        Assert.True(music == null);
    }

    [Fact]
    public void TheReplayButtonLoadsTheAppAndEscapeQuits()
    {
        replayBtn replay = Script<replayBtn>("replay");
        replay.keyButton = new Texture2D(100, 100);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(0.02f);
        Assert.True(EngineHost.quit);

        Tap(0.08f, 0.06f);
        Assert.Equal("app1", Application.loadedLevelName);
    }

    [Fact]
    public void SpeakingPlaysItsClipOnATapOnlyWhileShown()
    {
        speaking voice = Button("speaker", 0.5f, 0.5f).gameObject.AddComponent<speaking>();
        voice.audio1 = Clip("hello");
        // While the speaker's active flag is false, a tap on it plays nothing.
        voice.active = false;
        Tap(0.5f, 0.5f);
        Assert.Null(OneShot());

        voice.active = true;
        Tap(0.5f, 0.5f);
        Assert.Same(voice.audio1, OneShot());
    }

    [Fact]
    public void TheSmallScreensKeepTheScreenLitSetTheirTextAndOpenTheRecordingPage()
    {
        Script<noSleep>("noSleep");
        TextMesh text = Make("text").AddComponent<TextMesh>();
        text.gameObject.AddComponent<testText>();
        Script<loading_rec>("loading");

        // One frame is enough for all three scripts. The label text and the box content asserted
        // below are the scripts' fixed strings.
        EngineHost.Step(0.02f);

        Assert.False(iPhoneSettings.screenCanDarken);
        Assert.Equal("a바보바보바보바보a", text.text);
        Assert.Contains(EngineHost.screen, drawn => drawn.kind == "Box" && (string)drawn.content == "바보바");
        Assert.Equal("voice_record", Application.loadedLevelName);
    }
}
