/*
 * Moves the drag-and-match quiz to its next scene once enough cards are matched. The card scripts
 * increment the static completedMatches. Update compares that count with a target chosen by
 * SceneState.sceneNum, which the quizNum scripts set in Start. When the target is reached and step
 * is still 0, Update raises the curtain, sets step to 1 and starts a coroutine that waits and then
 * loads the next scene; scene 108 leads to the score page.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class nextStep : MonoBehaviour
{
    /// <summary>
    /// The field is static, so every card adds to one count. Static values outlive scene loads,
    /// which is why Start resets it.
    /// </summary>
    public static int completedMatches;
    public float aTimer;
    public int step;

    public void Start()
    {
        completedMatches = 0;
    }

    public void Update()
    {
        // Required matches per scene are 103→4, 104→5, 105→3, 106→4, 107→3 and 108→4. The test is
        // an exact equality, so for scene 103 the fourth correct drop is the one that triggers.
        if (SceneState.sceneNum == 103)
        {
            if (completedMatches == 4 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                // step is set before the coroutine starts, so later frames, where the count is
                // still 4, do not start a second load.
                step = 1;
                StartCoroutine(loadQuiz3());
            }
        }

        if (SceneState.sceneNum == 104)
        {
            if (completedMatches == 5 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                step = 1;
                StartCoroutine(loadQuiz4());
            }
        }

        if (SceneState.sceneNum == 105)
        {
            if (completedMatches == 3 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                step = 1;
                StartCoroutine(loadQuiz5());
            }
        }

        if (SceneState.sceneNum == 106)
        {
            if (completedMatches == 4 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                step = 1;
                StartCoroutine(loadQuiz6());
            }
        }

        if (SceneState.sceneNum == 107)
        {
            if (completedMatches == 3 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                step = 1;
                StartCoroutine(loadQuiz7());
            }
        }

        if (SceneState.sceneNum == 108)
        {
            if (completedMatches == 4 && step == 0)
            {
                GameObject.Find("curtan").animation.Play("quiz_curtanUp");
                step = 1;
                StartCoroutine(loadQuiz8());
            }
        }
    }

    public IEnumerator loadQuiz3()
    {
        // The 1.5-second wait gives the curtain animation time to play before the scene is
        // replaced.
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("dragQuiz_4");
    }

    public IEnumerator loadQuiz4()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("dragQuiz_5");
    }

    public IEnumerator loadQuiz5()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("dragQuiz_6");
    }

    public IEnumerator loadQuiz6()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("dragQuiz_7");
    }

    public IEnumerator loadQuiz7()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("dragQuiz_8");
    }

    public IEnumerator loadQuiz8()
    {
        // The final quiz waits 2 seconds instead of 1.5 before showing the score page.
        yield return new WaitForSeconds(2);
        Application.LoadLevel("quizScorePage");
    }
}
