/*
 * Sets SceneState.sceneNum to 108 at start, so nextStep requires four matches and then loads the
 * score page.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class quizNum8 : MonoBehaviour
{
    public void Start()
    {
        SceneState.sceneNum = 108;
    }
}
