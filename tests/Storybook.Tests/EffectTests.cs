/*
 * Checks the page scripts that change textures and start animations over time, and the translation
 * overlay. Each test builds the objects a page would hold and lets EngineHost run for set seconds.
 * It then looks at material textures, the clips playing and active flags. Static flags on the
 * scripts outlive a level load, so tests reset them first.
 */
using UnityEngine;
using Xunit;

public class EffectTests : World
{
    /// <summary>
    /// The Renderer is added before the script, so the script's renderer.material is there from its
    /// first frame.
    /// </summary>
    private static T Painted<T>(string name) where T : Component
    {
        GameObject go = Make(name);
        go.AddComponent<Renderer>();
        return go.AddComponent<T>();
    }

    [Fact]
    public void TexturesChangeAtTheirSetTimes()
    {
        changeGt gt = Painted<changeGt>("gt");
        gt.FirstTexture = new Texture2D(1, 1);
        gt.SecondTexture = new Texture2D(1, 1);
        gt.ThirdTexture = new Texture2D(1, 1);
        // The material is taken once and kept; the asserts read its mainTexture, so they pass only
        // if the script writes to this same material.
        Material look = gt.renderer.material;

        // Frames are 0.05 s, so the times add up exactly. There is no texture at 10.9 s, the first
        // shows by 11.1, the second by 11.6 and the third by 12.1. It is back to the second by
        // 14.1 and to the first by 16.1, so each switch falls inside one of these windows.
        EngineHost.Run(10.9f);
        Assert.Null(look.mainTexture);
        EngineHost.Run(0.2f);
        Assert.Same(gt.FirstTexture, look.mainTexture);
        EngineHost.Run(0.5f);
        Assert.Same(gt.SecondTexture, look.mainTexture);
        EngineHost.Run(0.5f);
        Assert.Same(gt.ThirdTexture, look.mainTexture);
        EngineHost.Run(2);
        Assert.Same(gt.SecondTexture, look.mainTexture);
        EngineHost.Run(2);
        Assert.Same(gt.FirstTexture, look.mainTexture);
    }

    /// <summary>Page 9's objects: the bird, the animated cubes and the two figures.</summary>
    private static (unitChange2_09, unitChange3_09) PageNine()
    {
        foreach (string name in new[] { "wBirdCube", "hengelCube", "gtCube", "gt", "hengel" }) Animated(name);
        Touchable<touch_wBird>("wBird", Vector3.zero).mycam = Eye();
        unitChange2_09 hansel = Painted<unitChange2_09>("h");
        unitChange3_09 gretel = Painted<unitChange3_09>("g");
        // Both figures share one texture object, so Same checks on either figure hold.
        hansel.unit2 = gretel.unit2 = new Texture2D(1, 1);
        return (hansel, gretel);
    }

    [Fact]
    public void PageNineReleasesItsTwoFiguresTwoSecondsInOnEachVisitAndPlaysTheBirdInAuto()
    {
        // The flags are static, so they outlive the level load below; the second visit relies on
        // that.
        SceneState.playMode = "AUTO";
        unitChange2_09.startMoveH = "STOP";
        unitChange3_09.startMoveG = "STOP";
        (unitChange2_09 hansel, unitChange3_09 gretel) = PageNine();

        // The release falls between 1.9 and 2.1 s: both flags go from STOP to GO and the bird
        // starts wBird9_1. The figures' textures follow within a second.
        EngineHost.Run(1.9f);
        Assert.Equal("STOP", unitChange2_09.startMoveH);
        EngineHost.Run(0.2f);
        Assert.Equal("GO", unitChange2_09.startMoveH);
        Assert.Equal("GO", unitChange3_09.startMoveG);
        Assert.True(Playing("wBirdCube", "wBird9_1"));
        Assert.Null(hansel.renderer.material.mainTexture);
        EngineHost.Run(1);
        Assert.Same(hansel.unit2, hansel.renderer.material.mainTexture);
        Assert.Same(gretel.unit2, gretel.renderer.material.mainTexture);

        // By 10.1 s the bird plays wBird9_2. father_up_down on gt and henCube9_1 on hengelCube
        // start between 10.1 and 11.1 s.
        EngineHost.Run(7);
        Assert.True(Playing("wBirdCube", "wBird9_2"));
        Assert.False(Playing("gt", "father_up_down"));
        EngineHost.Run(1);
        Assert.True(Playing("gt", "father_up_down"));
        Assert.True(Playing("hengelCube", "henCube9_1"));

        // Page 10, then page 9 again: the flags still read "GO" from the first visit.
        Application.LoadLevel("scene_10");
        // This frame runs the load, and every object without keepOnLoad is unmade at its end, so
        // PageNine builds new objects.
        EngineHost.Step(0.02f);
        (hansel, gretel) = PageNine();
        // Even with both flags already at GO, the textures are still unset at 1.9 s and in place
        // by 3.1 s.
        EngineHost.Run(1.9f);
        Assert.Null(hansel.renderer.material.mainTexture);
        Assert.Null(gretel.renderer.material.mainTexture);
        EngineHost.Run(1.2f);
        Assert.Same(hansel.unit2, hansel.renderer.material.mainTexture);
        Assert.Same(gretel.unit2, gretel.renderer.material.mainTexture);
    }

    [Fact]
    public void AnimationEventsSwapTexturesAndTheMouseOnlyWhileItsTargetShows()
    {
        Make("aBug").AddComponent<Renderer>();
        bugTurn bug = Script<bugTurn>("bugEvents");
        bug.bug2 = new Texture2D(1, 1);
        Renderer mouse = Make("mouse").AddComponent<Renderer>();
        mouse1_ban events = Script<mouse1_ban>("mouseEvents");
        events.m1 = new Texture2D(1, 1);
        events.target = Make("target", false);

        // SendMessage plays the part of the animation events. ShowMouseTexture1 is sent while
        // target is inactive, so the mouse texture stays unset.
        bug.gameObject.SendMessage("ShowBugTexture2");
        events.gameObject.SendMessage("ShowMouseTexture1");
        Assert.Same(bug.bug2, GameObject.Find("aBug").renderer.material.mainTexture);
        Assert.Null(mouse.material.mainTexture);

        // Once target is active, the same event sets m1 on the mouse.
        events.target.active = true;
        events.gameObject.SendMessage("ShowMouseTexture1");
        Assert.Same(events.m1, mouse.material.mainTexture);
    }

    [Fact]
    public void TheTranslationButtonShowsThePickedLanguageAndHidesAllWhenPressedAgain()
    {
        // These statics carry over between tests, so each is reset: the overlay is off, the spoken
        // word is OFF and no language is picked.
        text_button.TranslationOn = "OFF";
        sayText.word = "OFF";
        languageChange.sayLanguage = "";
        languageChange picker = Script<languageChange>("picker");
        picker.kor = Button("btnKor", 0.3f, 0.5f);
        picker.eng = Button("btnEng", 0.5f, 0.5f);
        picker.jap = Button("btnJap", 0.7f, 0.5f);
        text_button overlay = Script<text_button>("textButton");
        overlay.keyButton = new Texture2D(100, 100);
        overlay.KoreanTexture = Make("text_kor", false).transform;
        overlay.EnglishTexture = Make("text_eng", false).transform;
        overlay.JapaneseTexture = Make("text_jap", false).transform;
        overlay.btnKor = picker.kor.transform;
        overlay.btnEng = picker.eng.transform;
        overlay.JapaneseButton = picker.jap.transform;
        EngineHost.Step(0.02f);
        // After one frame the language buttons are hidden.
        Assert.False(picker.eng.gameObject.active);

        // The bottom-left corner, where the key button is drawn, opens the language buttons.
        Tap(0.08f, 0.06f);
        EngineHost.Step(0.02f);
        Assert.True(picker.eng.gameObject.active && picker.kor.gameObject.active && picker.jap.gameObject.active);
        // Picking English shows only the English text; picking Japanese then hides English.
        Tap(0.5f, 0.5f);
        EngineHost.Step(0.02f);
        Assert.True(overlay.EnglishTexture.gameObject.active);
        Assert.False(overlay.KoreanTexture.gameObject.active);
        Tap(0.7f, 0.5f);
        EngineHost.Step(0.02f);
        Assert.True(overlay.JapaneseTexture.gameObject.active);
        Assert.False(overlay.EnglishTexture.gameObject.active);

        // A second corner press hides the texts and buttons and sets sayText.word back to OFF.
        Tap(0.08f, 0.06f);
        EngineHost.Step(0.02f);
        Assert.False(overlay.JapaneseTexture.gameObject.active);
        Assert.False(picker.eng.gameObject.active || picker.kor.gameObject.active || picker.jap.gameObject.active);
        Assert.Equal("OFF", sayText.word);
    }
}
