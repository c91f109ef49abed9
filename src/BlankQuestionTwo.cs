/*
 * Judges the second blank of the first quiz. A release on wordBlank counts as right only when
 * QuestionTextOne.qNum is 2; then positionChange shows the answer and sets qNum to 3, which hands
 * the next question to BlankQuestionThree. At any other value, notBlank1 plays the bad animation
 * and sound and lowers SceneState.quizScore by one.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BlankQuestionTwo : MonoBehaviour
{
    public GUITexture wordBlank;
    public Transform moveTexture;
    public Transform target;
    public AudioClip cSound;
    public AudioClip okSound;
    public AudioClip badSound;
    public Camera myCam;
    public int step;
    public void Start()
    {
        step = 0;
    }
    public void Update()
    {
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && step == 0)
        {
            if (QuestionTextOne.qNum == 2)
            {
                AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
                StartCoroutine(positionChange());
            }
            else
            {
                notBlank1();
            }
        }
    }
    public IEnumerator okBlank1()
    {
        GameObject.Find("curtan").animation.Play("quiz_curtanUp");
        GameObject.Find("great").animation.Play("drag_great");
        yield return new WaitForSeconds(1);
        Application.LoadLevel("blank_2");
    }
    public void notBlank1()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        SceneState.quizScore--;
        AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
    }
    public IEnumerator positionChange()
    {
        moveTexture.position = target.position;
        GameObject.Find("good").animation.Play("good");
        // The answer stays on target for 1.2 seconds. Until then qNum is still 2, so the next
        // blank is still judged wrong.
        yield return new WaitForSeconds(1.2f);
        QuestionTextOne.qNum = 3;
        // Moves moveTexture to (0.6, 0.75, 0); the Vector2 gives z 0.
        moveTexture.position = new Vector2(0.6f, 0.75f);
    }
}
