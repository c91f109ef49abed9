/*
 * Lets the player drag this card onto its matching target while SceneState.playMode is "TOUCH".
 * Pressing the card highlights it and sets gogo to "AA", and while that holds OnGUI draws the idle
 * image under the pointer. A release over targetTexture records the match in the static
 * nextStep.completedMatches and deactivates the card and its target. A release elsewhere returns
 * gogo to "BB", restores the idle texture and lowers SceneState.quizScore by one.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class MatchCardOne : MonoBehaviour
{
    public Texture2D idleTexture;
    public Texture2D highlightTexture;
    public Transform target;
    public GUITexture guitexture;
    public GUITexture targetTexture;
    public string gogo = "BB";
    public AudioClip cSound;
    public AudioClip c2Sound;
    public AudioClip okSound;
    public Camera myCam;
    public int cWidth = 220;
    public int cHeight = 210;
    public int mPosX = 100;
    public int mPosY = 100;

    public void Start()
    {
        gogo = "BB";
    }

    public void Update()
    {
        // No branch runs outside "TOUCH" mode, so the card then ignores all input.
        if (SceneState.playMode == "TOUCH")
        {
            if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                guitexture.texture = highlightTexture;
                AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -10));
                gogo = "AA";
            }

            // A release counts only after a press on this card has set gogo to "AA".
            if (Input.GetMouseButtonUp(0) && gogo == "AA")
            {
                if (targetTexture.HitTest(Input.mousePosition))
                {
                    HandleCorrectMatch();
                    target.active = false;
                    // After this the card's Update and OnGUI stop running, which is what keeps one
                    // card from counting two matches.
                    transform.active = false;
                }
                else
                {
                    gogo = "BB";
                    GameObject.Find("bad").animation.Play("drag_bad");
                    SceneState.quizScore--;
                    guitexture.texture = idleTexture;
                    AudioSource.PlayClipAtPoint(c2Sound, new Vector3(0, 1, -10));
                }
            }
        }
    }

    public void HandleCorrectMatch()
    {
        GameObject.Find("great").animation.Play("drag_great");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
        // The static field is shared by all cards; nextStep reads it to decide when the scene is
        // complete.
        nextStep.completedMatches++;
    }

    public void OnGUI()
    {
        if (gogo == "AA")
        {
            // The GUI rect uses a top-down y axis; for a pointer at (300, 200) on a 600-high
            // screen, x = 300 − 100 and y = 600 − 200 − 100, giving (200, 300).
            GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), idleTexture);
        }
    }
}
