/*
 * Every frame, turns the attached GUIText black and shows the fixed answer "Yes, She is".
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class AnswerLabelOne : MonoBehaviour
{
    public void Update()
    {
        guiText.material.color = Color.black;
        guiText.text = "Yes, She is";
    }
}
