/*
 * These tests tap at world points through the camera from Eye and check what each touch script
 * does. The touch scripts answer only while SceneState.playMode is TOUCH, and a nearer collider on
 * the same line takes the tap. The tests cover a tilt that returns to rest, toggles, pushes and a
 * slide, plus characters that play by themselves in AUTO mode.
 */
using UnityEngine;
using Xunit;

public class TouchTests : World
{
    private static readonly Vector3 Centre = new Vector3(0, 0, 0);

    [Fact]
    public void ATapOnTheCharacterPlaysItsClickAndAnimationOnlyInTouchMode()
    {
        SceneState.playMode = "TOUCH";
        Animation cube = Animated("rabbitCube");
        touchRabbit rabbit = Touchable<touchRabbit>("rabbit", Centre);
        rabbit.mycam = Eye();
        rabbit.clickSound = Clip("click");

        // A tap near the screen corner misses the rabbit, so no clip or click sound plays.
        Tap(0.1f, 0.1f);
        Assert.False(cube.IsPlaying("rabbitCube18_1"));
        Assert.Null(OneShot());

        SceneState.playMode = "AUTO";
        TapOn(Centre);
        Assert.False(cube.IsPlaying("rabbitCube18_1"));

        SceneState.playMode = "TOUCH";
        TapOn(Centre);
        Assert.True(cube.IsPlaying("rabbitCube18_1"));
        Assert.Same(rabbit.clickSound, OneShot());
    }

    [Fact]
    public void ACharacterBehindAnotherIsNotTouched()
    {
        SceneState.playMode = "TOUCH";
        Animation cube = Animated("rabbitCube");
        // The bush sits on the same line as the rabbit at z = -2, so it takes the tap before the
        // ray reaches the rabbit.
        Touchable<Collider>("bush", new Vector3(0, 0, -2));
        touchRabbit rabbit = Touchable<touchRabbit>("rabbit", Centre);
        rabbit.mycam = Eye();

        TapOn(Centre);

        Assert.False(cube.IsPlaying("rabbitCube18_1"));
    }

    [Fact]
    public void ATapTiltsTheObjectWhichThenComesBack()
    {
        SceneState.playMode = "TOUCH";
        rotation_touch tilting = Touchable<rotation_touch>("unit", Centre);
        tilting.mycam = Eye();

        // Rest is Euler(0, 180, 0): the tilted x differs from it to 3 decimals, and after 0.6 s it
        // matches to 4.
        TapOn(Centre, 0.05f);
        EngineHost.Step(0.05f);
        Quaternion rest = Quaternion.Euler(0, 180, 0);
        Assert.NotEqual(rest.x, tilting.transform.rotation.x, 3);

        EngineHost.Run(0.6f);
        Assert.Equal(rest.x, tilting.transform.rotation.x, 4);
        Assert.Equal(rest.y, tilting.transform.rotation.y, 4);
    }

    [Fact]
    public void TapsToggleAndMoveWhatTheScriptsName()
    {
        SceneState.playMode = "TOUCH";
        Camera eye = Eye();
        touch_13_ok sign = Touchable<touch_13_ok>("sign", new Vector3(-2, 0, 0));
        sign.mycam = eye;
        sign.okPic = Make("okPic", false).transform;
        scale_touch2 pusher = Touchable<scale_touch2>("pusher", new Vector3(2, 0, 0));
        pusher.mycam = eye;
        pusher.target = Make("door").transform;
        Animated("yBird");
        Transform slider = Make("yBirdCube").transform;
        Touchable<touch_yBird4>("bird", Centre).mycam = eye;
        EngineHost.Step(0.02f);

        TapOn(new Vector3(-2, 0, 0));
        Assert.True(sign.okPic.gameObject.active);
        TapOn(new Vector3(-2, 0, 0));
        Assert.False(sign.okPic.gameObject.active);

        // Each tap toggles the door's z between -2 and 0.
        TapOn(new Vector3(2, 0, 0));
        Assert.Equal(-2, pusher.target.position.z);
        TapOn(new Vector3(2, 0, 0));
        Assert.Equal(0, pusher.target.position.z);

        TapOn(Centre);
        Assert.True(Playing("yBird", "ybMove4"));
        // After 1.1 s the slider has moved to x = 0.5 to one decimal place.
        EngineHost.Run(1.1f);
        Assert.Equal(0.5f, slider.position.x, 1);
    }

    [Fact]
    public void SomeCharactersPlayByThemselvesInAutoMode()
    {
        SceneState.playMode = "AUTO";
        Animation cube = Animated("wBirdCube");
        Touchable<touch_Wbird_10>("wBird", Centre).mycam = Eye();
        touch_13_ok sign = Script<touch_13_ok>("sign");
        sign.okPic = Make("okPic", false).transform;

        // With no taps, the sign shows okPic at 1.1 s and hides it at 2.1 s.
        EngineHost.Run(1.1f);
        Assert.True(sign.okPic.gameObject.active);
        EngineHost.Run(1);
        Assert.False(sign.okPic.gameObject.active);
        // The running time reaches 8.8 s without wBirdCube10_2 and 9.0 s with it, so it starts by
        // itself in between.
        EngineHost.Run(6.7f);
        Assert.False(cube.IsPlaying("wBirdCube10_2"));
        EngineHost.Run(0.2f);
        Assert.True(cube.IsPlaying("wBirdCube10_2"));
    }
}
