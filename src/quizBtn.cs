/*
 * Toggles a menu of three quiz choices from quitBtn and loads the scene the player picks. step
 * moves 0 → 1 → 2 → 0. A press at step 0 shows the choices. Step 1 waits more than 0.3 seconds and
 * then moves to 2. Only at step 2 can a choice load its scene, or a second press on quitBtn hide
 * the menu.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class quizBtn : MonoBehaviour
{
    public Transform dragBtn;
    public Transform blankBtn;
    public Transform wordBtn;
    public int step;
    public GUITexture quitBtn;
    public AudioClip cSound;
    public GUITexture btnDrag;
    public GUITexture btnBlank;
    public GUITexture btnWord;
    public float aTimer;

    public void Start()
    {
        step = 0;
    }

    public void Update()
    {
        if (quitBtn.HitTest(Input.mousePosition))
        {
            // Presses at step 1 match neither branch, so a click while the menu is opening is
            // ignored.
            if (Input.GetMouseButtonDown(0) && step == 0)
            {
                btnActive(true);
                AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1.14f, -23.2f));
                step = 1;
            }
            else if (Input.GetMouseButtonDown(0) && step == 2)
            {
                btnActive(false);
                AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1.14f, -23.2f));
                step = 0;
            }
        }

        // Every choice below requires step 2, so presses in the first 0.3 seconds after opening do
        // nothing. At 60 fps that takes about 19 frames of added deltaTime.
        if (step == 1)
        {
            aTimer += Time.deltaTime;
            if (aTimer > 0.3f)
            {
                step = 2;
                // Clearing the timer lets the next opening count its full 0.3 seconds again.
                aTimer = 0;
            }
        }

        if (btnDrag.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0) && step == 2)
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1.14f, -23.2f));
            Application.LoadLevel("dragQuiz");
        }

        if (btnBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0) && step == 2)
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1.14f, -23.2f));
            Application.LoadLevel("blank_1");
        }

        if (btnWord.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0) && step == 2)
        {
            AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1.14f, -23.2f));
            Application.LoadLevel("word_1");
        }
    }

    /// <summary>
    /// All three choice objects get the same bool unboxed from active, so they show or hide
    /// together.
    /// </summary>
    public void btnActive(object active)
    {
        dragBtn.active = RuntimeServices.UnboxBoolean(active);
        blankBtn.active = RuntimeServices.UnboxBoolean(active);
        wordBtn.active = RuntimeServices.UnboxBoolean(active);
    }
}
