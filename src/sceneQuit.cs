/*
 * Pressing Escape in any scene with this component destroys BGM and loads main_menu.
 */
using UnityEngine;

public class sceneQuit : MonoBehaviour {
	public void  Update (){
	    if (Input.GetKeyDown (KeyCode.Escape)) {
	        Destroy(GameObject.Find("BGM"));
	        Application.LoadLevel("main_menu");
	    }
	}
}
