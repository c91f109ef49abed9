/*
 * Sets SceneState.sceneNum to 105 at start, which makes nextStep require three matches.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class quizNum5 : MonoBehaviour
{
    public void Start()
    {
        SceneState.sceneNum = 105;
    }
}
