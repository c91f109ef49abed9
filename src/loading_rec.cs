/*
 * Requests the voice_record scene load on every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class loading_rec : MonoBehaviour {

	public void Update () {
		 Application.LoadLevel("voice_record");
		}
		

}
