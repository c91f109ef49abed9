/*
 * Handles the fourth blank of the first quiz. A press on wordBlank plays a click, and a release on
 * it is judged against the shared QuestionTextOne.qNum. At 4 the answer is right: okBlank1 raises
 * the curtain, puts moveTexture on target and loads the next scene. Any other qNum is wrong and
 * goes to notBlank1.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BlankQuestionFour : MonoBehaviour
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
        // Only a release over the blank is judged. GetMouseButtonUp is true for a single frame, so
        // each click is scored once.
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && step == 0)
        {
            if (QuestionTextOne.qNum == 4)
            {
                AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
                StartCoroutine(okBlank1());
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
        moveTexture.position = target.position;
        // The 1.4 second wait lets the curtain and praise animations play before LoadLevel
        // replaces the scene.
        yield return new WaitForSeconds(1.4f);
        Application.LoadLevel("blank_2");
    }
    public void notBlank1()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        // Every wrong release takes one point, so repeated wrong taps keep lowering the score.
        SceneState.quizScore--;
        AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
    }
    public IEnumerator positionChange()
    {
        moveTexture.position = target.position;
        GameObject.Find("good").animation.Play("good");
        yield return new WaitForSeconds(1.2f);
        QuestionTextOne.qNum = 5;
        moveTexture.position = new Vector2(0.17f, 0.75f);
    }
}
