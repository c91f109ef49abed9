/*
 * Shows the first quiz's prompt for the static qNum, which the BlankQuestion scripts read and
 * advance from 1 to 4. Start resets it to 1 and sets GameBootstrap.bgm to 1; a qNum outside 1–4
 * leaves the text unchanged.
 */
using System;
using UnityEngine;
[Serializable]
public class QuestionTextOne : MonoBehaviour
{
    [NonSerialized]
    public static int qNum = 1;
    public void Start()
    {
        GameBootstrap.bgm = 1;
        qNum = 1;
    }
    public void Update()
    {
        guiText.material.color = Color.black;
        if (qNum == 1)
        {
            guiText.text = "1. Hansel went out of the house_________";
        }
        if (qNum == 2)
        {
            guiText.text = "2. Let's put kids away in the _________";
        }
        if (qNum == 3)
        {
            guiText.text = "3. We don't have _________food.";
        }
        if (qNum == 4)
        {
            guiText.text = "4. The stepmother _________ a piece of bread.  ";
        }
    }
}
