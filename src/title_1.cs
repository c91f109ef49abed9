/*
 * Every frame, sets the attached GUIText to the title "Drag and Matching".
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class title_1 : MonoBehaviour
{
    public void Update()
    {
        guiText.text = "Drag and Matching";
    }
}
