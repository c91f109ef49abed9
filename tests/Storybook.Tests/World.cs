using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world and fails when a script threw during its frames, as the
/// engine would only have logged it.
/// </summary>
public abstract class World : IDisposable
{
    protected World()
    {
        EngineHost.Clear();
    }

    public virtual void Dispose()
    {
        Assert.DoesNotContain(EngineHost.log, line => line != null && line.Contains("Exception"));
        EngineHost.Clear();
    }

    /// <summary>A new object, active or not.</summary>
    protected static GameObject Make(string name, bool active = true)
    {
        return new GameObject(name) { active = active };
    }

    /// <summary>The background music object that allsound keeps playing.</summary>
    protected static GameObject Music()
    {
        GameObject music = Make("BGM");
        music.AddComponent<AudioSource>();
        music.AddComponent<allsound>();
        return music;
    }

    /// <summary>A new object holding the script T.</summary>
    protected static T Script<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>An object with an Animation, for the scripts that look one up by name.</summary>
    protected static Animation Animated(string name)
    {
        return new GameObject(name).AddComponent<Animation>();
    }

    /// <summary>Whether the named object's Animation is playing that animation.</summary>
    protected static bool Playing(string name, string animation)
    {
        return GameObject.Find(name).animation.IsPlaying(animation);
    }

    /// <summary>A 100-pixel GUITexture button centred at the viewport point (x, y).</summary>
    protected static GUITexture Button(string name, float x, float y)
    {
        GUITexture button = Script<GUITexture>(name);
        button.transform.position = new Vector3(x, y, 0);
        button.pixelInset = new Rect(-50, -50, 100, 100);
        return button;
    }

    /// <summary>The camera the touch scripts cast their rays from: at z -10, looking along z.</summary>
    protected static Camera Eye()
    {
        Camera eye = Script<Camera>("Main Camera");
        eye.transform.position = new Vector3(0, 0, -10);
        return eye;
    }

    /// <summary>A script on an object with a unit collider box at the given place.</summary>
    protected static T Touchable<T>(string name, Vector3 at) where T : Component
    {
        var go = new GameObject(name);
        go.transform.position = at;
        go.AddComponent<Collider>();
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>Taps the screen point where Eye sees the world point.</summary>
    protected static void TapOn(Vector3 at, float frame = 0.02f)
    {
        float depth = at.z + 10, half = (float)Math.Tan(Math.PI / 6);
        Tap(0.5f + at.x / (depth * half * Screen.width / Screen.height) / 2, 0.5f + at.y / (depth * half) / 2, frame);
    }

    /// <summary>A clip of one second.</summary>
    protected static AudioClip Clip(string name)
    {
        return AudioClip.Create(name, 8000, 1, 8000, false);
    }

    /// <summary>The clip that PlayClipAtPoint is playing, if any.</summary>
    protected static AudioClip OneShot()
    {
        return GameObject.Find("One shot audio")?.audio.clip;
    }

    /// <summary>Presses at one viewport point and releases at another, a frame each.</summary>
    protected static void Drag(Vector3 from, Vector3 to)
    {
        EngineHost.MoveMouse(from.x * Screen.width, from.y * Screen.height);
        EngineHost.PressMouse();
        EngineHost.Step(0.02f);
        EngineHost.MoveMouse(to.x * Screen.width, to.y * Screen.height);
        EngineHost.ReleaseMouse();
        EngineHost.Step(0.02f);
    }

    /// <summary>Presses and releases the mouse at the viewport point (x, y), a frame each.</summary>
    protected static void Tap(float x, float y, float frame = 0.02f)
    {
        EngineHost.MoveMouse(x * Screen.width, y * Screen.height);
        EngineHost.PressMouse();
        EngineHost.Step(frame);
        EngineHost.ReleaseMouse();
        EngineHost.Step(frame);
    }
}
