/*
 * These tests drive ScoreScreen and wordMain through the World helpers. Each test builds the
 * objects and textures the script reads, steps the engine host one frame so the script can start,
 * then feeds mouse input. It asserts on the outcome: which objects are active, which texture is
 * shown, which level has loaded, and which one-shot clip played. The score tests set
 * SceneState.quizScore before the page exists, so the score is in place on its first frame.
 */
using UnityEngine;
using Xunit;

public class ScoreAndWordTests : World
{
    /// <summary>
    /// Each grade texture is named after its grade so the assertions can read which one was
    /// assigned. mainScore and every star group start inactive, and only moveScore starts active.
    /// </summary>
    private ScoreScreen ScorePage()
    {
        ScoreScreen page = Script<ScoreScreen>("score");
        page.mainScore = Make("mainScore", false).transform;
        page.moveScore = Make("moveScore").transform;
        page.scoreTexture = Button("scoreTexture", 0.5f, 0.5f);
        page.mentText = Make("ment").AddComponent<GUIText>();
        page.ScoreTexture10 = new Texture2D(1, 1) { name = "10" };
        page.ScoreTexture20 = new Texture2D(1, 1) { name = "20" };
        page.ScoreTexture40 = new Texture2D(1, 1) { name = "40" };
        page.ScoreTexture60 = new Texture2D(1, 1) { name = "60" };
        page.ScoreTexture80 = new Texture2D(1, 1) { name = "80" };
        page.ScoreTexture90 = new Texture2D(1, 1) { name = "90" };
        page.ScoreTexture100 = new Texture2D(1, 1) { name = "100" };
        page.ScoreObject10To20 = Make("stars10To20", false).transform;
        page.ScoreObject40To60 = Make("stars40To60", false).transform;
        page.ScoreObject80 = Make("stars80", false).transform;
        page.ScoreObject90To100 = Make("stars90To100", false).transform;
        return page;
    }

    [Fact]
    public void TheFirstReleaseShowsTheGradeAndTheNextPressGoesToTheMenu()
    {
        // A score of 17 lies between the 16 and 18 cases of the theory below, and it expects the
        // "60" grade. The first release only reveals the grade. The menu loads on the following
        // tap.
        SceneState.quizScore = 17;
        ScoreScreen page = ScorePage();
        EngineHost.Step(0.02f);

        EngineHost.ReleaseMouse();
        EngineHost.Step(0.02f);
        Assert.True(page.mainScore.gameObject.active);
        Assert.False(page.moveScore.gameObject.active);
        Assert.Equal("60", page.scoreTexture.texture.name);
        Assert.Equal("", Application.loadedLevelName);

        Tap(0.5f, 0.5f);
        Assert.Equal("main_menu", Application.loadedLevelName);
    }

    /// <summary>
    /// The scores sit at band edges. For example, 19 still gets "90" but 18 drops to "80" with its
    /// own star group. musicEnds records whether the BGM object was destroyed. The comparison with
    /// null relies on Unity's equality, where a destroyed object equals null.
    /// </summary>
    [Theory]
    [InlineData(20, "100", "stars90To100", true)]
    [InlineData(19, "90", "stars90To100", true)]
    [InlineData(18, "80", "stars80", false)]
    [InlineData(16, "60", "stars40To60", true)]
    [InlineData(13, "40", "stars40To60", true)]
    [InlineData(9, "20", "stars10To20", false)]
    [InlineData(8, "10", "stars10To20", false)]
    public void EachScoreBandShowsItsGrade(int score, string grade, string stars, bool musicEnds)
    {
        SceneState.quizScore = score;
        GameObject music = Make("BGM");
        ScoreScreen page = ScorePage();
        EngineHost.Step(0.02f);

        EngineHost.ReleaseMouse();
        EngineHost.Step(0.02f);

        Assert.Equal(grade, page.scoreTexture.texture.name);
        Assert.True(GameObject.Find(stars).active);
        Assert.Equal(musicEnds, music == null);
    }

    /// <summary>
    /// The twenty scene fields are filled by reflection from their names, so wordMain must declare
    /// public instance fields scene1 to scene20. Otherwise GetField gives null and SetValue throws.
    /// The closing Step runs the script's first frame before any test input.
    /// </summary>
    private wordMain WordCards()
    {
        wordMain cards = Script<wordMain>("word");
        cards.wordPage = Button("wordPage", 0.5f, 0.5f);
        cards.dragSound = Clip("drag");
        cards.allScene = Make("allScene");
        for (int i = 1; i <= 20; i++)
        {
            GameObject scene = Make("scene" + i);
            scene.transform.parent = cards.allScene.transform;
            typeof(wordMain).GetField("scene" + i).SetValue(cards, scene);
        }
        EngineHost.Step(0.02f);
        return cards;
    }

    /// <summary>
    /// Takes pixel x positions and turns them into viewport fractions because Drag multiplies them
    /// back by Screen.width. The y position stays at mid-screen. For example, Swipe(300, 200) is a
    /// 100-pixel move to the left.
    /// </summary>
    private static void Swipe(float fromX, float toX)
    {
        Drag(new Vector3(fromX / Screen.width, 0.5f, 0), new Vector3(toX / Screen.width, 0.5f, 0));
    }

    [Fact]
    public void ASwipeLeftTurnsToTheNextCardWithItsSceneAndPicture()
    {
        wordMain cards = WordCards();
        Assert.True(cards.scene1.active);
        Assert.False(cards.scene2.active);

        // A move to the left advances pageNum from 1 to 2. It shows scene2 only, swaps in the
        // 256-pixel-wide word2 picture and plays the drag clip once.
        Swipe(300, 200);

        Assert.Equal(2, cards.pageNum);
        Assert.True(cards.scene2.active);
        Assert.False(cards.scene1.active || cards.scene3.active);
        Assert.Equal("word2", cards.wordPage.texture.name);
        Assert.Equal(256, cards.wordPage.texture.width);
        Assert.Same(cards.dragSound, OneShot());

        Swipe(200, 300);
        Assert.Equal(1, cards.pageNum);
        Assert.True(cards.scene1.active);
        Assert.Equal("word1", cards.wordPage.texture.name);
    }

    [Fact]
    public void ATapOrASwipePastEitherEndTurnsNothing()
    {
        wordMain cards = WordCards();
        // These two 20-pixel moves are expected to turn nothing in either direction. A rightward
        // swipe on page 1 also stays put, and none of the three plays a sound.
        Swipe(300, 280);
        Swipe(280, 300);
        Assert.Equal(1, cards.pageNum);
        Swipe(200, 300);
        Assert.Equal(1, cards.pageNum);
        Assert.Null(OneShot());

        // Setting pageNum directly skips nineteen swipes. A further leftward swipe must leave page
        // 20 in place without a sound.
        cards.pageNum = 20;
        Swipe(300, 200);
        Assert.Equal(20, cards.pageNum);
        Assert.True(cards.scene20.active);
        Assert.Null(OneShot());
    }
}
