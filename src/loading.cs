/*
 * On start, shows the loading bar and loads "scene_1" when GameBootstrap.loadingNum is 1,
 * otherwise "voice_record".
 */
using UnityEngine;
using System;

[System.Serializable]
public class loading : MonoBehaviour {
	
public GUITexture loadingBar;
public GUITexture helf;

	public void Start () 
	{		
		loadingBar.gameObject.active = true;
			if(GameBootstrap.loadingNum == 1)
		 Application.LoadLevel("scene_1");
		 else
		   Application.LoadLevel("voice_record");
}
		 
		 public void Update () {
}
}
