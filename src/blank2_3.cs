/*
 * Judges the last blank of the riddle quiz. A release on wordBlank when QuestionTextTwo.qNum2 is 3
 * runs okBlank1, which raises the curtain, plays the praise animation, places moveTexture on
 * target and loads blank_3 after 1.3 seconds. At other qNum2 values, notBlank1 deducts one point
 * from SceneState.quizScore and plays the bad animation and sound.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class blank2_3 : MonoBehaviour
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
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0) && step == 0)
        {
            if (QuestionTextTwo.qNum2 == 3)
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
        // Moved before the wait, so the answer is visible while the animations run.
        moveTexture.position = target.position;
        yield return new WaitForSeconds(1.3f);
        Application.LoadLevel("blank_3");
    }
    public void notBlank1()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        SceneState.quizScore--;
        AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
    }
}
