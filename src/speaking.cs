/*
 * Plays audio1 at the fixed world point (0, 1, -45) each time the attached GUITexture is clicked
 * while its object is active.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class speaking : MonoBehaviour
{
    public AudioClip audio1;

    public void Start()
    {
    }

    public void Update()
    {
        if (guiTexture.gameObject.active && guiTexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
            AudioSource.PlayClipAtPoint(audio1, new Vector3(0, 1, -45));
    }
}
