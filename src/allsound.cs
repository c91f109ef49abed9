/*
 * Survives scene loads and mutes its audio while GameBootstrap.bgm is 0, unmuting it at 1; other
 * values change nothing.
 */
using UnityEngine;
using System;

[System.Serializable]
public class allsound : MonoBehaviour {

	[System.NonSerialized]
	public static bool gIsPlaying = false;
public void Awake()
	{
		DontDestroyOnLoad(this);
	}
	public void Update () {
	if(GameBootstrap.bgm == 0)
	audio.mute = true;
	if(GameBootstrap.bgm == 1)
	audio.mute = false;
}
}
