using UnityEngine;
using Xunit;

public class StoryPageTests : World
{
    private SceneTwoStory PageTwo()
    {
        Animation arrow = Animated("pageArrow");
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

        EngineHost.Run(0.9f);
        Assert.False(page.say_2_eng.gameObject.active);
        EngineHost.Run(0.2f);
        Assert.True(page.say_2_eng.gameObject.active);
        Assert.False(page.say_2.gameObject.active);
        Assert.Equal(2, SceneState.sceneNum);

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

        EngineHost.Run(13);

        Assert.True(page.say_2.gameObject.active);
        Assert.True(GameObject.Find("pageArrow").animation.IsPlaying("arrowGo"));
        Assert.Equal("", Application.loadedLevelName);
    }
}
