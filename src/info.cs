/*
 * Any left click destroys the "BGM" object and loads the main_menu scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class info : MonoBehaviour 
{

public void Update ()
{
	if(Input.GetMouseButtonDown(0))
		{
	Destroy(GameObject.Find("BGM"));
		Application.LoadLevel("main_menu");
		}
}
}
