/*
 * Every frame, turns the attached GUIText black and shows the fixed answer "No, She is sad".
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class AnswerLabelTwo : MonoBehaviour
{
    public void Update()
    {
        guiText.material.color = Color.black;
        guiText.text = "No, She is sad";
    }
}
