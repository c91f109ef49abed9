/*
 * Sets the shared static sayLanguage to "ENG", "JAP" or "KOR" when the matching texture is
 * clicked, and prints it. The checks run in that order, so if textures overlap, the last hit wins.
 */
using UnityEngine;
using System;

[System.Serializable]
public class languageChange : MonoBehaviour {

public GUITexture eng;
public GUITexture jap;
public GUITexture kor;
	

[System.NonSerialized]
public static string sayLanguage = "";


	public void Update () {
if (eng.HitTest (Input.mousePosition)) {
		if(Input.GetMouseButtonDown(0))
			{
			sayLanguage = "ENG";
			print(sayLanguage);
			}
			}
if (jap.HitTest (Input.mousePosition)) {
		if(Input.GetMouseButtonDown(0))
			{
			sayLanguage = "JAP";
			print(sayLanguage);
			}
			}
			
if (kor.HitTest (Input.mousePosition)) {
		if(Input.GetMouseButtonDown(0))
			{
			sayLanguage = "KOR";
			print(sayLanguage);
			}
			}

}
}
