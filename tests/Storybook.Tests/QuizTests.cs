/*
 * Checks the quiz menu and the drag and matching quizzes. The tests lay out buttons and drop zones
 * at fixed viewport points, then tap or drag between them. They check the clips played, the level
 * loaded next and SceneState.quizScore. The score starts at 20 and falls by one on each wrong drop
 * or blank, while right answers leave it alone.
 */
using System;
using UnityEngine;
using Xunit;

public class QuizTests : World
{
    /// <summary>
    /// Every dragQuiz_2 word starts here, so each drag in that test begins at this point.
    /// </summary>
    private static readonly Vector3 Home = new Vector3(0.2f, 0.5f, 0);

    public QuizTests()
    {
        foreach (string name in new[] { "great", "good", "bad", "curtan" }) Animated(name);
    }

    private static quizBtn QuizMenu()
    {
        quizBtn menu = Script<quizBtn>("quiz");
        // The quiz button sits at the bottom. The drag, blank and word buttons are at x 0.2, 0.5
        // and 0.8 on the row at 0.3, and both their textures and their transforms are set.
        menu.quitBtn = Button("quizButton", 0.5f, 0.1f);
        menu.btnDrag = Button("drag", 0.2f, 0.3f);
        menu.btnBlank = Button("blank", 0.5f, 0.3f);
        menu.btnWord = Button("word", 0.8f, 0.3f);
        menu.dragBtn = menu.btnDrag.transform;
        menu.blankBtn = menu.btnBlank.transform;
        menu.wordBtn = menu.btnWord.transform;
        return menu;
    }

    [Fact]
    public void TheQuizButtonOpensThreeButtonsThatAnswerOnlyAfterAFewTenthsOfASecond()
    {
        quizBtn menu = QuizMenu();
        Tap(0.5f, 0.1f);
        // One tap shows all three buttons, but a tap on drag straight away loads nothing; after
        // 0.3 s the same tap loads dragQuiz.
        Assert.True(menu.dragBtn.active && menu.blankBtn.active && menu.wordBtn.active);
        Tap(0.2f, 0.3f);
        Assert.Equal("", Application.loadedLevelName);

        EngineHost.Run(0.3f);
        Tap(0.2f, 0.3f);
        Assert.Equal("dragQuiz", Application.loadedLevelName);
    }

    [Fact]
    public void TheQuizMenuClosesWhenPressedAgainAndLeadsToTheBlankAndWordQuizzes()
    {
        quizBtn menu = QuizMenu();
        Tap(0.5f, 0.1f);
        EngineHost.Run(0.4f);
        // A second press after 0.4 s hides the three buttons again, and a tap where blank was does
        // nothing.
        Tap(0.5f, 0.1f);
        Assert.False(menu.dragBtn.active || menu.blankBtn.active || menu.wordBtn.active);
        Tap(0.5f, 0.3f);
        Assert.Equal("", Application.loadedLevelName);

        Tap(0.5f, 0.1f);
        EngineHost.Run(0.4f);
        Tap(0.5f, 0.3f);
        Assert.Equal("blank_1", Application.loadedLevelName);

        // A fresh menu is built here, since loading blank_1 unmade the first one.
        QuizMenu();
        Tap(0.5f, 0.1f);
        EngineHost.Run(0.4f);
        Tap(0.8f, 0.3f);
        Assert.Equal("word_1", Application.loadedLevelName);
    }

    [Fact]
    public void TheBackButtonGoesToTheMenu()
    {
        // The back button ends the music, so this object is gone after the tap.
        GameObject music = Make("BGM");
        Script<quizBack_btn>("back").backBtn = Button("backBtn", 0.1f, 0.9f);
        Tap(0.1f, 0.9f);
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.True(music == null);
    }

    /// <summary>
    /// Drop zones run down the right side at x 0.8, from top to bottom; zone n is Zones[n - 1].
    /// </summary>
    private static readonly Vector3[] Zones =
    {
        new Vector3(0.8f, 0.8f, 0), new Vector3(0.8f, 0.6f, 0), new Vector3(0.8f, 0.4f, 0), new Vector3(0.8f, 0.2f, 0)
    };

    private static GUITexture Zone(int number)
    {
        // An existing zone is reused by name, so Picture and other callers share one object per
        // zone instead of making duplicates.
        return GameObject.Find("zone" + number)?.guiTexture ?? Button("zone" + number, Zones[number - 1].x, Zones[number - 1].y);
    }

    private static gtDrag Picture()
    {
        // The picture sits at (0.19, 0.5), the start point of every picture drag below.
        GUITexture picture = Button("picture", 0.19f, 0.5f);
        gtDrag quiz = picture.gameObject.AddComponent<gtDrag>();
        quiz.guitexture = picture;
        quiz.myCam = Eye();
        quiz.AnswerZone1 = Zone(1);
        quiz.AnswerZone2 = Zone(2);
        quiz.AnswerZone3 = Zone(3);
        return quiz;
    }

    [Fact]
    public void TheDragQuizTakesZonesTwoThreeAndOneInTurnThenLoadsTheNextQuiz()
    {
        SceneState.quizScore = 20;
        Picture();
        EngineHost.Step(0.02f);
        // The right order is zones 2, 3, 1. Each right drop plays drag_great, and 0.4 s passes
        // before the next drop.
        foreach (int zone in new[] { 2, 3, 1 })
        {
            Drag(new Vector3(0.19f, 0.5f, 0), Zones[zone - 1]);
            Assert.True(Playing("great", "drag_great"));
            EngineHost.Run(0.4f);
        }
        // After the third drop the curtain rises, and dragQuiz_2 loads within the next 1.5 s.
        Assert.True(Playing("curtan", "quiz_curtanUp"));
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(1.5f);
        Assert.Equal("dragQuiz_2", Application.loadedLevelName);
        Assert.Equal(20, SceneState.quizScore);
    }

    /// <summary>A dragQuiz_2 word at Home, shown or waiting for its turn.</summary>
    private static T Word<T>(string name, bool shown) where T : Component
    {
        // Only the first word is shown; each later one waits inactive until the one before it is
        // answered.
        GUITexture word = Button(name, Home.x, Home.y);
        word.active = shown;
        return word.gameObject.AddComponent<T>();
    }

    /// <summary>Taps each zone without dragging a word there: nothing is judged.</summary>
    private static void TapEveryZone()
    {
        // Taps with no drag neither remove a word nor end the quiz.
        foreach (Vector3 zone in Zones) Tap(zone.x, zone.y);
    }

    [Fact]
    public void TheWordsHandOnToEachOtherOnlyWhenDraggedAndTheLastLoadsTheThirdDragQuiz()
    {
        SceneState.quizScore = 20;
        Camera eye = Eye();
        WordDragItemA first = Word<WordDragItemA>("wordA", true);
        WordDragItemB second = Word<WordDragItemB>("wordB", false);
        DragAnswerOne third = Word<DragAnswerOne>("wordC", false);
        DragAnswerTwo last = Word<DragAnswerTwo>("wordD", false);
        first.guitexture = first.guiTexture;
        second.guitexture = second.guiTexture;
        third.guitexture = third.guiTexture;
        last.guitexture = last.guiTexture;
        first.myCam = second.myCam = third.myCam = last.myCam = eye;
        first.AnswerZone1 = second.AnswerZone1 = third.ans1 = last.ans1 = Zone(1);
        first.AnswerZone2 = second.AnswerZone2 = third.ans2 = last.ans2 = Zone(2);
        first.AnswerZone3 = second.AnswerZone3 = third.ans3 = last.ans3 = Zone(3);
        first.AnswerZone4 = second.AnswerZone4 = third.ans4 = last.ans4 = Zone(4);
        first.nextWord = second.transform;
        second.nextWord = third.transform;
        third.nextWord = last.transform;
        // The last word's nextWord is an inactive object that shows once that word is answered.
        last.nextWord = Make("done", false).transform;
        EngineHost.Step(0.02f);

        TapEveryZone();
        Assert.False(first == null);
        // The right order is zones 2, 1, 4, 3. A right drop destroys the word, so it compares
        // equal to null, and shows the next word.
        Drag(Home, Zones[1]);
        Assert.True(first == null);
        Assert.True(second.gameObject.active);
        // A frame after each drop lets the newly shown word run Awake and Start before it is
        // dragged.
        EngineHost.Step(0.02f);
        TapEveryZone();
        Assert.False(second == null);
        Drag(Home, Zones[0]);
        Assert.True(second == null);
        EngineHost.Step(0.02f);
        TapEveryZone();
        Assert.False(third == null);
        Drag(Home, Zones[3]);
        Assert.True(third == null);
        EngineHost.Step(0.02f);
        TapEveryZone();
        // Even 1.1 s of waiting does not finish the quiz; only the last right drop shows done and
        // loads dragQuiz_3 within 1.1 s.
        EngineHost.Run(1.1f);
        Assert.False(last.nextWord.gameObject.active);
        Assert.Equal("", Application.loadedLevelName);
        Drag(Home, Zones[2]);
        Assert.True(last.nextWord.gameObject.active);
        EngineHost.Run(1.1f);
        Assert.Equal("dragQuiz_3", Application.loadedLevelName);
        Assert.Equal(20, SceneState.quizScore);
    }

    /// <summary>
    /// The card sits at x 0.2 and its target at x 0.8 on the same row. The fields are set by
    /// reflection because each card type declares its own.
    /// </summary>
    private static void MatchCard<T>(string name, float y) where T : MonoBehaviour
    {
        GUITexture card = Button(name, 0.2f, y);
        GUITexture target = Button(name + "Target", 0.8f, y);
        T script = card.gameObject.AddComponent<T>();
        typeof(T).GetField("guitexture").SetValue(script, card);
        typeof(T).GetField("targetTexture").SetValue(script, target);
        typeof(T).GetField("target").SetValue(script, target.transform);
    }

    [Fact]
    public void MatchingEveryCardRaisesTheCurtainAndLoadsTheNextQuiz()
    {
        SceneState.playMode = "TOUCH";
        SceneState.quizScore = 20;
        Script<quizNum3>("quizNum");
        Script<nextStep>("nextStep");
        MatchCard<MatchCardOne>("card1", 0.8f);
        MatchCard<MatchCardTwo>("card2", 0.6f);
        MatchCard<MatchCardThree>("card3", 0.4f);
        MatchCard<MatchCardFour>("card4", 0.2f);
        EngineHost.Step(0.02f);

        foreach (float y in new[] { 0.8f, 0.6f, 0.4f, 0.2f })
        {
            Assert.False(Playing("curtan", "quiz_curtanUp"));
            Drag(new Vector3(0.2f, y, 0), new Vector3(0.8f, y, 0));
        }
        // Each of the four drops raises nextStep.completedMatches. The curtain rises only in the
        // frame after the count reaches 4.
        Assert.Equal(4, nextStep.completedMatches);
        EngineHost.Step(0.02f);
        Assert.True(Playing("curtan", "quiz_curtanUp"));
        EngineHost.Run(1.6f);
        Assert.Equal("dragQuiz_4", Application.loadedLevelName);
        Assert.Equal(20, SceneState.quizScore);
    }

    [Theory]
    [InlineData(typeof(quizNum3), 4, 1.5f, "dragQuiz_4")]
    [InlineData(typeof(quizNum4), 5, 1.5f, "dragQuiz_5")]
    [InlineData(typeof(quizNum5), 3, 1.5f, "dragQuiz_6")]
    [InlineData(typeof(quizNum6), 4, 1.5f, "dragQuiz_7")]
    [InlineData(typeof(quizNum7), 3, 1.5f, "dragQuiz_8")]
    [InlineData(typeof(quizNum8), 4, 2f, "quizScorePage")]
    public void EachMatchingSceneMovesOnAtItsOwnCount(Type scene, int count, float wait, string next)
    {
        // AddComponent<T> is made generic at run time because the script type comes from the test
        // data.
        typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(scene).Invoke(Make("quizNum"), null);
        Script<nextStep>("nextStep");
        EngineHost.Step(0.02f);

        // One fewer or one more than the count loads nothing, even after 3 s. The exact count
        // loads the next level after the wait: quizNum8 gives nothing at 1.9 s and quizScorePage
        // by 2.1 s.
        nextStep.completedMatches = count - 1;
        EngineHost.Run(3);
        Assert.Equal("", Application.loadedLevelName);
        nextStep.completedMatches = count + 1;
        EngineHost.Run(3);
        Assert.Equal("", Application.loadedLevelName);

        nextStep.completedMatches = count;
        EngineHost.Run(wait - 0.1f);
        Assert.Equal("", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal(next, Application.loadedLevelName);
    }

    [Fact]
    public void AWrongDropOrBlankCostsOnePoint()
    {
        SceneState.playMode = "TOUCH";
        SceneState.quizScore = 20;
        Picture();
        MatchCard<MatchCardFive>("card5", 0.9f);
        EngineHost.Step(0.02f);

        // Zone 1 is wrong for the first drop: the score goes from 20 to 19 and drag_bad plays.
        Drag(new Vector3(0.19f, 0.5f, 0), Zones[0]);
        Assert.Equal(19, SceneState.quizScore);
        Assert.True(Playing("bad", "drag_bad"));
        EngineHost.Run(0.4f);
        // The card is dropped at (0.5, 0.9), short of its target at (0.8, 0.9): the score goes
        // from 19 to 18.
        Drag(new Vector3(0.2f, 0.9f, 0), new Vector3(0.5f, 0.9f, 0));
        Assert.Equal(18, SceneState.quizScore);

        // With qNum at 1, tapping BlankQuestionTwo's blank costs a point as well: the score goes
        // from 18 to 17.
        QuestionTextOne.qNum = 1;
        BlankQuestionTwo blank = Script<BlankQuestionTwo>("blank");
        blank.wordBlank = Button("wordBlank", 0.5f, 0.05f);
        Tap(0.5f, 0.05f);
        Assert.Equal(17, SceneState.quizScore);
    }
}
