/*
 * Judges the first blank of a quiz driven by QuestionTextSenses.qNum4. A release on wordBlank
 * while qNum4 is 1 plays the ok sound and runs positionChange, which shows the answer on target,
 * waits 1.2 seconds, sets qNum4 to 2 and moves moveTexture to (0.8, 0.75, 0). A release at any
 * other qNum4 calls notBlank1 and takes a point from SceneState.quizScore.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class blank4_1 : MonoBehaviour
{
    public GUITexture wordBlank;
    public Transform moveTexture;
    public AudioClip badSound;
    public Transform target;
    public AudioClip cSound;
    public AudioClip okSound;
    public Camera myCam;
    public int step;
    public void Start()
    {
        step = 0;
    }
    public void Update()
    {
        // A press anywhere on the blank plays the click sound, whether or not the answer will turn
        // out right.
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && step == 0)
        {
            if (QuestionTextSenses.qNum4 == 1)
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
        Application.LoadLevel("blank_3");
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
        yield return new WaitForSeconds(1.2f);
        QuestionTextSenses.qNum4 = 2;
        moveTexture.position = new Vector2(0.8f, 0.75f);
    }
}
