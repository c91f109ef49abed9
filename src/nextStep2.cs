/*
 * Defines a component whose Update body is empty, so it does no work.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class nextStep2 : MonoBehaviour
{

    public void Update()
    {
    }
}
