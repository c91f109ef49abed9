using System;
using UnityEngine;
[Serializable]
public class unitChange_menu : MonoBehaviour
{
    public Texture2D unit1;
    public Texture2D unit2;
    public Texture2D unit3;
    public float uTimer;
    public int uStep;
    public void Start()
    {
        uStep = 0;
    }
    /// <summary>
    /// Steps advance one at a time per frame. Step 3 comes a quarter second after step 2, so the
    /// second unit2 image shows before unit1 returns.
    /// </summary>
    public void Update()
    {
        uTimer += Time.deltaTime;
        if (uTimer > 1 && uStep == 0)
        {
            guiTexture.texture = unit2;
            uStep = 1;
        }
        if (uTimer > 3 && uStep == 1)
        {
            guiTexture.texture = unit1;
            uStep = 2;
        }
        if (uTimer > 5 && uStep == 2)
        {
            guiTexture.texture = unit2;
            uStep = 3;
        }
        if (uTimer > 5.25f && uStep == 3)
        {
            guiTexture.texture = unit1;
            uStep = 4;
        }
        if (uTimer > 5.5f && uStep == 4)
        {
            guiTexture.texture = unit3;
            uStep = 5;
        }
        // The last step resets both the step and the timer, so the banner loops about every 8.5
        // seconds.
        if (uTimer > 8.5f && uStep == 5)
        {
            guiTexture.texture = unit1;
            uStep = 0;
            uTimer = 0;
        }
    }
}
