/*
 * Lets the player drag this card onto its matching target, but only while SceneState.playMode is
 * "TOUCH". A press on the card highlights it, plays cSound and sets gogo to "AA", and OnGUI then
 * draws the idle image under the pointer. On release, a hit on targetTexture adds one to
 * nextStep.completedMatches and hides both the card and its target. A miss sets gogo back to "BB",
 * restores the texture and takes a point from SceneState.quizScore.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class MatchCardFive : MonoBehaviour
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
        // In any other play mode no drag can start and releases are ignored.
        if (SceneState.playMode == "TOUCH")
        {
            if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                guitexture.texture = highlightTexture;
                AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -10));
                gogo = "AA";
            }

            // gogo is "AA" only after a press on this card, so releases that follow a press
            // elsewhere are ignored.
            if (Input.GetMouseButtonUp(0) && gogo == "AA")
            {
                if (targetTexture.HitTest(Input.mousePosition))
                {
                    HandleCorrectMatch();
                    // Deactivating the card stops its Update and OnGUI, so gogo stays "AA" but the
                    // card can never be judged twice.
                    target.active = false;
                    transform.active = false;
                }
                else
                {
                    gogo = "BB";
                    guitexture.texture = idleTexture;
                    GameObject.Find("bad").animation.Play("drag_bad");
                    SceneState.quizScore--;
                    AudioSource.PlayClipAtPoint(c2Sound, new Vector3(0, 1, -10));
                }
            }
        }
    }

    public void HandleCorrectMatch()
    {
        GameObject.Find("great").animation.Play("drag_great");
        AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
        // The counter is static, so every card in the scene adds to one total that nextStep
        // compares with the required count.
        nextStep.completedMatches++;
    }

    public void OnGUI()
    {
        if (gogo == "AA")
        {
            // The label is drawn at an offset of 100 left and 100 up from the pointer; at (300,
            // 200) on a 600-high screen its corner is at (200, 300).
            GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), idleTexture);
        }
    }
}
