/*
 * Handles the first blank of the first quiz, which is right only while QuestionTextOne.qNum is 1.
 * Then positionChange shows the answer and sets qNum to 2, which changes the prompt text and lets
 * BlankQuestionTwo accept its blank instead. A release at any other qNum goes to notBlank1, which
 * plays the bad animation and sound and takes a point off SceneState.quizScore.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BlankQuestionOne : MonoBehaviour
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
            if (QuestionTextOne.qNum == 1)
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
        // qNum changes only after this 1.2 second wait, so during that time a release on the next
        // blank still counts as wrong.
        yield return new WaitForSeconds(1.2f);
        QuestionTextOne.qNum = 2;
        // Puts moveTexture back at (0.17, 0.75). The Vector2 turns into a Vector3 with z 0.
        moveTexture.position = new Vector2(0.17f, 0.75f);
    }
}
