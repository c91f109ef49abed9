/*
 * Every frame, turns the attached GUIText black and shows the question "Q.Is she happy?".
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class quizText : MonoBehaviour
{
    public void Update()
    {
        guiText.material.color = Color.black;
        guiText.text = "Q.Is she happy?";
    }
}
