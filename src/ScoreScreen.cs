/*
 * Shows the result stored in SceneState.quizScore, using two clicks. The first release reveals
 * mainScore, hides moveScore and sets step to 1, after picking a score image, a message and a
 * reward object by score band. The next press removes the BGM object and returns to main_menu.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreScreen : MonoBehaviour
{
    public Transform mainScore;
    public GUITexture scoreTexture;
    public GUIText mentText;
    public Transform moveScore;
    public Texture2D ScoreTexture10;
    public Texture2D ScoreTexture20;
    public Texture2D ScoreTexture40;
    public Texture2D ScoreTexture60;
    public Texture2D ScoreTexture80;
    public Texture2D ScoreTexture90;
    public Texture2D ScoreTexture100;
    public AudioClip cSound;
    public Transform ScoreObject10To20;
    public Transform ScoreObject40To60;
    public Transform ScoreObject80;
    public Transform ScoreObject90To100;
    public int step;
    public void Start()
    {
        step = 0;
    }
    public void Update()
    {
        mentText.material.color = Color.black;
        // The click sound plays on every press, including the one that leaves the screen.
        if (Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
        }
        if (Input.GetMouseButtonUp(0) && step == 0)
        {
            mainScore.active = true;
            moveScore.active = false;
            step = 1;
            // Score bands and the image each one shows: 20 shows 100, 19 shows 90, 18 shows 80,
            // 16–17 show 60, 13–15 show 40, 9–12 show 20, and anything below 9 shows 10. For
            // example, 14 passes only the < 16 && > 12 test. A score above 20 matches no band,
            // which leaves the scene's own image and text.
            if (SceneState.quizScore == 20)
            {
                scoreTexture.guiTexture.texture = ScoreTexture100;
                mentText.text = "Congratulations ~!!";
                ScoreObject90To100.active = true;
                Destroy(GameObject.Find("BGM"));
            }
            if (SceneState.quizScore < 20 && SceneState.quizScore > 18)
            {
                scoreTexture.guiTexture.texture = ScoreTexture90;
                mentText.text = "    Gorgeous~!!";
                ScoreObject90To100.active = true;
                Destroy(GameObject.Find("BGM"));
            }
            // The 80, 20 and 10 bands keep the BGM object; the 100, 90, 60 and 40 bands destroy it
            // at once.
            if (SceneState.quizScore < 19 && SceneState.quizScore > 17)
            {
                scoreTexture.guiTexture.texture = ScoreTexture80;
                mentText.text = "     awesome~!";
                ScoreObject80.active = true;
            }
            if (SceneState.quizScore < 18 && SceneState.quizScore > 15)
            {
                scoreTexture.guiTexture.texture = ScoreTexture60;
                mentText.text = "        good !";
                ScoreObject40To60.active = true;
                Destroy(GameObject.Find("BGM"));
            }
            if (SceneState.quizScore < 16 && SceneState.quizScore > 12)
            {
                scoreTexture.guiTexture.texture = ScoreTexture40;
                ScoreObject40To60.active = true;
                mentText.text = "        good..";
                Destroy(GameObject.Find("BGM"));
            }
            if (SceneState.quizScore < 13 && SceneState.quizScore > 8)
            {
                scoreTexture.guiTexture.texture = ScoreTexture20;
                mentText.text = " please Exertion..";
                ScoreObject10To20.active = true;
            }
            if (SceneState.quizScore < 9)
            {
                scoreTexture.guiTexture.texture = ScoreTexture10;
                mentText.text = " please Exertion..";
                ScoreObject10To20.active = true;
            }
        }
        // The release that set step to 1 is not a press, so leaving takes a new click.
        if (Input.GetMouseButtonDown(0) && step == 1)
        {
            Destroy(GameObject.Find("BGM"));
            Application.LoadLevel("main_menu");
        }
    }
}
