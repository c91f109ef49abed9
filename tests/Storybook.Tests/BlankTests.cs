/*
 * Drives the fill-in-the-blank quiz pages through EngineHost. Each test builds a question text and
 * the answer buttons with their fields set as the scene would set them. It then taps the answers
 * in order, steps frames past each answer's delay, and checks which level loads after the last
 * answer. Where the score is set first, it checks that right answers leave SceneState.quizScore as
 * it was.
 */
using UnityEngine;
using Xunit;

public class BlankTests : World
{
    public BlankTests()
    {
        // Makes the animated objects up front so they exist before any answer is tapped; Playing
        // later checks clips on them by name, such as drag_bad on bad.
        foreach (string name in new[] { "great", "good", "bad", "curtan", "on", "in", "daram", "father", "han", "mother_1_1", "yb_7_ban" })
            Animated(name);
    }

    /// <summary>An answer button along the bottom, with the word it moves and its target.</summary>
    private static GUITexture Blank<T>(float x) where T : MonoBehaviour
    {
        // The button is named after the script type and sits on the bottom row at height 0.1, so
        // AnswerInTurn can tap it at its transform position.
        GUITexture button = Button(typeof(T).Name, x, 0.1f);
        T blank = button.gameObject.AddComponent<T>();
        // Fields are set through reflection because each blank script type declares its own
        // wordBlank, moveTexture and target. A type without target makes GetField return null, and
        // the ?. then skips it.
        typeof(T).GetField("wordBlank").SetValue(blank, button);
        typeof(T).GetField("moveTexture").SetValue(blank, Make(typeof(T).Name + "Word").transform);
        typeof(T).GetField("target")?.SetValue(blank, Make(typeof(T).Name + "Target").transform);
        return button;
    }

    /// <summary>A question text object with its GUIText.</summary>
    private static GUIText Question<T>() where T : MonoBehaviour
    {
        GameObject question = Make("question");
        question.AddComponent<GUIText>();
        question.AddComponent<T>();
        return question.guiText;
    }

    /// <summary>Taps each answer in turn, waiting out each one's delay, and checks the level loaded after the last.</summary>
    private static void AnswerInTurn(string next, params GUITexture[] answers)
    {
        // One frame first, so the new scripts' Awake and Start run before the first tap.
        EngineHost.Step(0.02f);
        foreach (GUITexture answer in answers)
        {
            // Every answer before the last leaves the level unloaded.
            Assert.Equal("", Application.loadedLevelName);
            Tap(answer.transform.position.x, answer.transform.position.y);
            // 1.6 s of 0.05 s frames, which is 32 steps, covers each answer's delay before the
            // next tap.
            EngineHost.Run(1.6f);
        }
        Assert.Equal(next, Application.loadedLevelName);
    }

    [Fact]
    public void TheFirstBlankQuizMovesQuestionByQuestionToTheSecond()
    {
        // The score starts at 20, so the check at the end shows that right answers cost nothing.
        SceneState.quizScore = 20;
        GUIText question = Question<QuestionTextOne>();
        GUITexture first = Blank<BlankQuestionOne>(0.2f), second = Blank<BlankQuestionTwo>(0.4f);
        GUITexture third = Blank<BlankQuestionThree>(0.6f), fourth = Blank<BlankQuestionFour>(0.8f);
        EngineHost.Step(0.02f);
        // After one frame question one shows; tapping the first blank at (0.2, 0.1) and waiting
        // 1.3 s brings question two.
        Assert.StartsWith("1.", question.text);
        Tap(0.2f, 0.1f);
        EngineHost.Run(1.3f);
        Assert.StartsWith("2.", question.text);

        AnswerInTurn("blank_2", second, third, fourth);
        Assert.Equal(20, SceneState.quizScore);
    }

    [Fact]
    public void TheRiddleQuizLoadsTheThird()
    {
        Question<QuestionTextTwo>();
        AnswerInTurn("blank_3", Blank<blank2_1>(0.2f), Blank<blank2_2>(0.5f), Blank<blank2_3>(0.8f));
    }

    [Fact]
    public void ThePrepositionQuizTakesOnInOnAndLoadsTheFourth()
    {
        SceneState.quizScore = 20;
        GameObject sentence = Make("sentence");
        sentence.AddComponent<GUIText>();
        ButterflySentenceQuiz quiz = sentence.AddComponent<ButterflySentenceQuiz>();
        quiz.target = Button("picture", 0.5f, 0.6f);
        quiz.onBtn = Button("onBtn", 0.3f, 0.1f);
        quiz.inBtn = Button("inBtn", 0.7f, 0.1f);
        EngineHost.Step(0.02f);

        // Tapping in first plays drag_bad on bad; the taps on, in, on then finish the quiz.
        Tap(0.7f, 0.1f);
        Assert.True(Playing("bad", "drag_bad"));
        AnswerInTurn("blank_4", quiz.onBtn, quiz.inBtn, quiz.onBtn);
        Assert.Equal(20, SceneState.quizScore);
    }

    [Fact]
    public void TheSensesQuizLoadsTheFifth()
    {
        Question<QuestionTextSenses>();
        AnswerInTurn("blank_5", Blank<blank4_1>(0.2f), Blank<blank4_2>(0.5f), Blank<blank4_3>(0.8f));
    }

    [Fact]
    public void ThePictureQuizEndsOnTheScorePage()
    {
        GameObject panel = Make("panel");
        panel.AddComponent<GUIText>();
        panel.AddComponent<QuizQuestionPanel>().target = Button("picture", 0.5f, 0.6f);
        // The right order here is blank5_3, 5_2, 5_4, 5_5, 5_1, at x 0.1 to 0.9 from left to
        // right.
        AnswerInTurn("quizScorePage", Blank<blank5_3>(0.1f), Blank<blank5_2>(0.3f), Blank<blank5_4>(0.5f),
            Blank<blank5_5>(0.7f), Blank<blank5_1>(0.9f));
    }
}
