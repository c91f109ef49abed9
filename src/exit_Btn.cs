/*
 * Clicking the btn_exit texture destroys the "BGM" object, plays clickSound at a fixed point and
 * loads the main_menu scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class exit_Btn : MonoBehaviour 
{

	public GUITexture btn_exit;
	public AudioClip clickSound;
	
public void Update () {

	
	if (btn_exit.HitTest (Input.mousePosition)) {
		if(Input.GetMouseButtonDown(0))
			{
			Destroy(GameObject.Find("BGM"));
			AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
		     Application.LoadLevel("main_menu");
			}
			}
}
}
