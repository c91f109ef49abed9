// The start: one session of the app on the engine stand-in. It does the engine's part as a user
// would: it makes the main_menu scene's objects, clicks ENG and the AUTO story button, then makes
// each level the scripts load (loading, scene_1, scene_2) and prints what each page showed.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Each entry pairs a label with a test that is checked after every frame; the first time the
    /// test is true, the label is printed and the entry is removed, so each label prints once per
    /// level.
    /// </summary>
    static readonly List<KeyValuePair<string, Func<bool>>> watched = new List<KeyValuePair<string, Func<bool>>>();
    /// <summary>
    /// Time.time at the moment the current level's objects were made, so printed times count from
    /// that level's start.
    /// </summary>
    static float levelStart;
    /// <summary>
    /// The level whose objects were last made; comparing it with Application.loadedLevelName shows
    /// when a script's level request has taken effect.
    /// </summary>
    static string current;

    static void Main()
    {
        EngineHost.Clear();
        Load("main_menu");
        EngineHost.Step(0.05f);
        // ENG is clicked before AUTO because AUTO goes through startStory, which asks for the
        // loading level; the language must already be set when the story starts.
        Click(GameObject.Find("ENG"));
        Click(GameObject.Find("AUTO"));
        Load(Application.loadedLevelName);
        // The run ends on reaching scene_3 or after 60 seconds of game time, whichever comes
        // first; at 0.05 s per step that is at most about 1200 frames.
        while (current != "scene_3" && Time.time < 60)
        {
            EngineHost.Step(0.05f);
            // The loop walks a copy because it removes entries; removing from the list while
            // enumerating it would throw InvalidOperationException.
            foreach (var shown in watched.ToArray())
                if (shown.Value())
                {
                    // For example, a test that first holds at Time.time 12.35 on a level started
                    // at 10.00 prints "  2.35 s: ...".
                    Console.WriteLine("  " + (Time.time - levelStart).ToString("0.00") + " s: " + shown.Key);
                    watched.Remove(shown);
                }
            // Load sets current, so each new level's objects are made only once.
            if (Application.loadedLevelName != current) Load(Application.loadedLevelName);
        }
    }

    static void Click(GameObject button)
    {
        // The position is in viewport units, as in GUITexture.HitTest. For example, ENG at (0.4,
        // 0.8) on the 480x800 screen gives the point (192, 640), the centre of its 80-pixel
        // square.
        Vector3 at = button.transform.position;
        EngineHost.MoveMouse(at.x * Screen.width, at.y * Screen.height);
        EngineHost.PressMouse();
        // The frame runs with the button held, so the menu's Update sees GetMouseButtonDown(0)
        // while the mouse is over the button.
        EngineHost.Step(0.05f);
        Console.WriteLine("  clicked " + button.name + ": playMode " + SceneState.playMode + ", languageMode " + SceneState.languageMode);
        EngineHost.ReleaseMouse();
    }

    /// <summary>Makes the objects of the level, named and wired as its scripts look them up.</summary>
    static void Load(string level)
    {
        Console.WriteLine("level loaded: " + level);
        current = level;
        levelStart = Time.time;
        // Tests from the previous level hold that level's objects and are dropped here.
        watched.Clear();
        if (level == "main_menu")
        {
            // Every button field must be set, because GameBootstrap.Update calls HitTest on each
            // one; one left null would throw.
            var menu = new GameObject("menu").AddComponent<GameBootstrap>();
            menu.korBtn = Button("KOR", 0.2f, 0.8f);
            menu.engBtn = Button("ENG", 0.4f, 0.8f);
            menu.japBtn = Button("JAP", 0.6f, 0.8f);
            menu.recBtn = Button("REC", 0.8f, 0.8f);
            menu.touchBtn = Button("TOUCH", 0.3f, 0.5f);
            menu.autoBtn = Button("AUTO", 0.7f, 0.5f);
            menu.voiceBtn = Button("VOICE", 0.5f, 0.2f);
            var bgm = new GameObject("BGM");
            // The clip has 44100 * 60 samples at 44100 Hz, which is 60 seconds. That covers the
            // whole run, since the loop stops at 60 seconds of game time.
            bgm.AddComponent<AudioSource>().clip = AudioClip.Create("bgm", 44100 * 60, 1, 44100, false);
            bgm.AddComponent<allsound>();
            bgm.audio.Play();
        }
        if (level == "loading")
        {
            var loading = new GameObject("loading").AddComponent<loading>();
            loading.loadingBar = Button("loadingBar", 0.5f, 0.5f);
        }
        if (level == "scene_1")
        {
            var story = new GameObject("story").AddComponent<SceneState>();
            story.say_1 = Subtitle("say_1");
            story.say_1_eng = Subtitle("say_1_eng");
            story.say_1_jap = Subtitle("say_1_jap");
            story.door1 = new GameObject("door1").transform;
            story.door2 = Subtitle("door2");
            story.touch = Button("touch", 0.5f, 0.5f);
            story.btn = Hidden("btn");
            story.btn2 = Hidden("btn2");
            Animation curtain = Animated("curtainL");
            Animated("curtainR");
            Animation hinge = Animated("hng_cube");
            Watch("curtains open", () => curtain.IsPlaying("curtainOpen_L"));
            Watch("buttons shown", () => story.btn.active && story.btn2.active);
            Watch("English subtitle say_1_eng shown", () => story.say_1_eng.gameObject.active);
            Watch("doors open (door1 hidden, door2 shown, hng1_out)", () => hinge.IsPlaying("hng1_out") && !story.door1.gameObject.active);
        }
        if (level == "scene_2")
        {
            var page = new GameObject("story").AddComponent<SceneTwoStory>();
            page.say_2 = Subtitle("say_2");
            page.say_2_eng = Subtitle("say_2_eng");
            page.say_2_jap = Subtitle("say_2_jap");
            Watch("English subtitle say_2_eng shown", () => page.say_2_eng.gameObject.active);
        }
        if (level.StartsWith("scene_"))
        {
            Animation arrow = Animated("pageArrow");
            Watch("page arrow plays arrowGo", () => arrow.IsPlaying("arrowGo"));
            // No later level makes a BGM object, so this test finds the menu's object by name. It
            // passes only while the clip plays unmuted.
            Watch("the music plays", () => GameObject.Find("BGM").audio.isPlaying && !GameObject.Find("BGM").audio.mute);
        }
    }

    static void Watch(string what, Func<bool> shown)
    {
        watched.Add(new KeyValuePair<string, Func<bool>>(what, shown));
    }

    static GUITexture Button(string name, float x, float y)
    {
        var button = new GameObject(name).AddComponent<GUITexture>();
        button.transform.position = new Vector3(x, y, 0);
        // The inset runs from -40 to +40 pixels around the position, which centres an 80x80 square
        // on it.
        button.pixelInset = new Rect(-40, -40, 80, 80);
        return button;
    }

    static Transform Subtitle(string name)
    {
        return Hidden(name).transform;
    }

    static GameObject Hidden(string name)
    {
        // GameObject.Find skips inactive objects, so hidden objects cannot be looked up by name
        // and are handed to the scripts through fields instead.
        return new GameObject(name) { active = false };
    }

    static Animation Animated(string name)
    {
        return new GameObject(name).AddComponent<Animation>();
    }
}
