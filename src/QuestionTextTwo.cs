/*
 * Shows the riddle for the static qNum2, which the blank2 scripts read and raise from 1 to 3.
 * Start resets it to 1 because static values outlive scene loads, and a value outside 1–3 leaves
 * the text as it was.
 */
using System;
using UnityEngine;
[Serializable]
public class QuestionTextTwo : MonoBehaviour
{
    [NonSerialized]
    public static int qNum2 = 1;
    public void Start()
    {
        qNum2 = 1;
    }
    public void Update()
    {
        guiText.material.color = Color.black;
        if (qNum2 == 1)
        {
            guiText.text = "It can fly \nIt lives in the cave.     _______________ ";
        }
        if (qNum2 == 2)
        {
            guiText.text = "It has two legs. \nIt says 'quack quack'   _______________ ";
        }
        if (qNum2 == 3)
        {
            guiText.text = "It runs fast. \nIt likes carrot.             _______________";
        }
    }
}
