/*
 * Lets the player drag one answer card and judges where it is dropped. Pressing the card's
 * GUITexture highlights it and sets gogo to "EE", and OnGUI draws the idle image under the pointer
 * while that holds. Releasing sets gogo back to "FF". A drop over ans3 lowers
 * SceneState.quizScore, and a drop over ans4 reveals nextWord, destroys the card and highlights
 * ans4.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DragAnswerOne : MonoBehaviour
{
    public Texture2D idleTexture;
    public Texture2D highlightTexture;
    public GUITexture guitexture;
    public string gogo = "FF";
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
        gogo = "FF";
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
            gogo = "EE";
            AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
        }

        // Only the release that ends this card's drag is judged below.
        bool dragged = gogo == "EE";
        if (Input.GetMouseButtonUp(0) && gogo == "EE")
        {
            gogo = "FF";
            // GUITexture positions are in viewport units, so the card lands where it was released;
            // on an 800×600 view a release at (400, 300) gives (0.5, 0.5).
            transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
            guitexture.texture = idleTexture;
        }

        // dragged was read before the reset above, so this is true only on the frame whose release
        // ended this card's drag.
        if (gogo == "FF" && dragged)
        {
            if (ans3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0))
            {
                HandleWrongDrop();
            }
            if (ans4.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0))
            {
                HandleCorrectDrop();
                ans4.texture = highlightTexture;
            }
        }
    }

    public void HandleCorrectDrop()
    {
        GameObject.Find("great").animation.Play("drag_great");
        nextWord.active = true;
        // Destroy takes effect after the current frame, so the sound call below still runs.
        UnityEngine.Object.Destroy(gameObject);
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
    }

    public void HandleWrongDrop()
    {
        GameObject.Find("bad").animation.Play("drag_bad");
        // Each wrong drop takes one point from the static score that is shared across scripts.
        SceneState.quizScore--;
        AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
    }

    public void OnGUI()
    {
        if (gogo == "EE")
        {
            // GUI rects count y down from the top while mousePosition counts up from the bottom;
            // with the defaults, a pointer at (300, 200) on a 600-high screen draws the 220×210
            // label at (200, 300).
            GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), idleTexture);
        }
    }
}
