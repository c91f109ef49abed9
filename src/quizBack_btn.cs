/*
 * When the back GUITexture is pressed, destroys the object named "BGM", loads "main_menu" and
 * plays the click sound.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class quizBack_btn : MonoBehaviour
{
    public GUITexture backBtn;
    public AudioClip cSound;

    public void Update()
    {
        if (backBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            UnityEngine.Object.Destroy(GameObject.Find("BGM"));
            // Application.LoadLevel completes the scene change after the current frame, so the
            // sound call below still runs.
            Application.LoadLevel("main_menu");
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -10));
        }
    }
}
