/*
 * Runs a three-sentence quiz in which the player picks "on" or "in" for the picture shown, tracked
 * by the static qNum3. Each frame, Update draws the sentence and texture for the current question
 * and then judges any button release; the answers are on, in, on. A right answer to question 1 or
 * 2 waits one second and moves qNum3 forward, and the right answer to question 3 runs nextQ, which
 * loads blank_4. Wrong answers only play the bad animation and sound; unlike the blank scripts,
 * they leave SceneState.quizScore unchanged.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ButterflySentenceQuiz : MonoBehaviour
{
    public GUITexture target;
    [NonSerialized]
    public static int qNum3 = 1;
    public Texture2D SentenceTexture1;
    public Texture2D SentenceTexture2;
    public Texture2D SentenceTexture3;
    public GUITexture onBtn;
    public GUITexture inBtn;
    public AudioClip cSound;
    public AudioClip okSound;
    public AudioClip badSound;
    public Camera myCam;
    public void Start()
    {
        qNum3 = 1;
    }
    public void Update()
    {
        guiText.material.color = Color.black;
        if (qNum3 == 1)
        {
            target.guiTexture.texture = SentenceTexture1;
            guiText.text = "The butterfly is        /          the flowers.";
        }
        // Questions 2 and 3 set both buttons to new x positions every frame. Question 1 leaves
        // them where the scene placed them.
        if (qNum3 == 2)
        {
            var inPosition = inBtn.transform.position;
            inPosition.x = 0.4383292f;
            inBtn.transform.position = inPosition;
            var onPosition = onBtn.transform.position;
            onPosition.x = 0.5418463f;
            onBtn.transform.position = onPosition;
            target.guiTexture.texture = SentenceTexture2;
            guiText.text = "The vegetable        /          the basket.";
        }
        if (qNum3 == 3)
        {
            var inPosition = inBtn.transform.position;
            inPosition.x = 0.3618412f;
            inBtn.transform.position = inPosition;
            var onPosition = onBtn.transform.position;
            onPosition.x = 0.4709564f;
            onBtn.transform.position = onPosition;
            target.guiTexture.texture = SentenceTexture3;
            guiText.text = "The owl is        /          the tree.";
        }
        if (onBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            GameObject.Find("on").animation.Play("on");
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        // Releases are judged against qNum3 as it is in this frame. The coroutines raise it only
        // after their wait, so another release during that second is judged against the same
        // question.
        if (onBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 1)
        {
            StartCoroutine(okBlank3());
        }
        if (onBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 2)
        {
            notBlank3();
        }
        if (onBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 3)
        {
            StartCoroutine(nextQ());
        }
        if (inBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            GameObject.Find("in").animation.Play("in");
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        if (inBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 1)
        {
            notBlank3();
        }
        if (inBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 2)
        {
            StartCoroutine(okBlank3_2());
        }
        if (inBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && qNum3 == 3)
        {
            notBlank3();
        }
    }
    public IEnumerator okBlank3()
    {
        GameObject.Find("good").animation.Play("good");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
        yield return new WaitForSeconds(1);
        qNum3 = 2;
    }
    public IEnumerator okBlank3_2()
    {
        GameObject.Find("good").animation.Play("good");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
        yield return new WaitForSeconds(1);
        qNum3 = 3;
    }
    public void notBlank3()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
    }
    /// <summary>
    /// Plays the ok sound itself, because a release on "on" at question 3 comes straight here
    /// rather than through okBlank3.
    /// </summary>
    public IEnumerator nextQ()
    {
        GameObject.Find("curtan").animation.Play("quiz_curtanUp");
        GameObject.Find("great").animation.Play("drag_great");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("blank_4");
    }
}
