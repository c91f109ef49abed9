/*
 * Lets the player drag one answer card, with gogo set to "GG" while dragging and "HH" otherwise,
 * and OnGUI draws the idle image under the pointer during the drag. Releasing puts the card at the
 * pointer. If that release is over ans3, it raises the curtain and loads the scene "dragQuiz_3"
 * one second later. Other drops only reset the card.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class DragAnswerTwo : MonoBehaviour
{
    public Texture2D idleTexture;
    public Texture2D highlightTexture;
    public GUITexture guitexture;
    public string gogo = "HH";
    public AudioClip okSound;
    public AudioClip noSound;
    public AudioClip dragSound;
    public Camera myCam;
    public int cWidth = 220;
    public int cHeight = 210;
    public int mPosX = 100;
    public int mPosY = 100;
    public GUITexture ans1;
    public GUITexture ans2;
    public GUITexture ans3;
    public GUITexture ans4;
    public Transform nextWord;

    public void Start()
    {
        gogo = "HH";
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            guitexture.texture = highlightTexture;
            gogo = "GG";
            AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
        }

        // Only the release that ends this card's drag is judged below.
        bool dragged = gogo == "GG";
        if (Input.GetMouseButtonUp(0) && gogo == "GG")
        {
            gogo = "HH";
            // Viewport units from 0 to 1 are what GUITexture positions use, so the card stays
            // where it was dropped.
            transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
            guitexture.texture = idleTexture;
        }

        // dragged was captured before the reset, so only the release ending this card's drag can
        // count; ans3 is the one accepted target.
        if (gogo == "HH" && dragged && ans3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0))
        {
            // The coroutine runs up to its first yield before returning, so the animations and
            // sound start before ans3 is highlighted below.
            StartCoroutine(HandleCorrectDrop());
            ans3.texture = highlightTexture;
        }
    }

    public IEnumerator HandleCorrectDrop()
    {
        GameObject.Find("great").animation.Play("drag_great");
        nextWord.active = true;
        GameObject.Find("curtan").animation.Play("quiz_curtanUp");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
        // The one-second wait lets the curtain animation play before the scene is replaced.
        yield return new WaitForSeconds(1);
        Application.LoadLevel("dragQuiz_3");
    }

    public void HandleWrongDrop()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        SceneState.quizScore--;
        AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
    }

    public void OnGUI()
    {
        if (gogo == "GG")
        {
            // Screen.height minus mousePosition.y flips to GUI coordinates; at (300, 200) on a
            // 600-high screen the label's corner sits at (200, 300).
            GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), idleTexture);
        }
    }
}
