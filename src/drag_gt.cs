/*
 * In TOUCH mode, pressing on the GUI texture hides HiddenTarget, plays cSound and sets gogo to
 * "AA" so that OnGUI draws DragTexture under the pointer. Releasing the button restores the target
 * and plays c2Sound.
 */
using UnityEngine;

public class drag_gt : MonoBehaviour {

	public Texture2D DragTexture;
	public GUITexture guitexture;
	public string gogo = "BB";
	public AudioClip cSound;
	public AudioClip c2Sound;
	public Camera myCam;
	public Transform HiddenTarget;
	public int cWidth = 220;
	public int cHeight = 210;
	public int mPosX = 100;
	public int mPosY = 100;
	
	// Update is called once per frame
	void Update () {
		if(SceneState.playMode=="TOUCH"){
			if(guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)){
				HiddenTarget.active=false;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-45));
				gogo = "AA";
			}	
			if(Input.GetMouseButtonUp(0) && gogo=="AA"){
				gogo = "BB";
				HiddenTarget.active=true;
				AudioSource.PlayClipAtPoint(c2Sound, new Vector3(0,1,-45));
			}
		}
	}

	
	void OnGUI () {
		if(gogo == "AA"){
			// GUI y runs from the top, so the mouse y is flipped. Example: pointer at (300,200) on
			// a 768-high screen with the default offsets draws at (200,468).
			GUI.Label(new Rect(Input.mousePosition.x - mPosX,Screen.height-Input.mousePosition.y
			 - mPosY,cWidth,cHeight), DragTexture);
		}
	}
}
