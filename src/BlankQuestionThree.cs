/*
 * Judges the third blank of the first quiz. A release on wordBlank while QuestionTextOne.qNum is 3
 * plays the ok sound and runs positionChange, which advances qNum to 4 so the prompt and the
 * accepting blank move on to BlankQuestionFour. At any other qNum, notBlank1 plays the bad
 * feedback and deducts one point from SceneState.quizScore.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BlankQuestionThree : MonoBehaviour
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
            if (QuestionTextOne.qNum == 3)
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
        // This blank holds its answer longer than the others, 1.5 seconds, and qNum stays 3 until
        // the wait ends.
        yield return new WaitForSeconds(1.5f);
        QuestionTextOne.qNum = 4;
        // Returns moveTexture to (0.82, 0.75, 0) once the question number has moved on.
        moveTexture.position = new Vector2(0.82f, 0.75f);
    }
}
