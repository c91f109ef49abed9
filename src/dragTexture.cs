/*
 * Handles dragging a GUITexture into one of two screen corners. Pressing on it starts a drag,
 * OnGUI draws the current step's texture under the cursor, and releasing moves the object to the
 * cursor's viewport position. A drop in the top-right or bottom-right corner advances step from 1
 * to 6 and then back to 1, and plays a success or failure response.
 */
using UnityEngine;
using System;

[System.Serializable]
public class dragTexture : MonoBehaviour {

 public Texture2D step1Texture;
 public Texture2D step2Texture;
 public Texture2D step3Texture;
 public Texture2D step4Texture;
 public Texture2D altStep4Texture;
 public Texture2D altStep3Texture;
 public Texture2D hoverTexture;
 /// <summary>
 /// gogo is "AA" while a drag is in progress and "BB" otherwise, and the corner checks act only on
 /// "BB".
 /// </summary>
 public string gogo = "BB";
 public GUITexture guitexture;
 public int step = 1;
 public int aStep = 1;
 public AudioClip okSound;
 public AudioClip noSound;
 public Camera myCam;

 private int cWidth = 220;
 private int cHeight = 210;

 public void Update () {
 
 	if(Input.GetKeyDown(KeyCode.Escape))
     	            Application.Quit();
 
	if (guitexture.HitTest (Input.mousePosition)) {
		if(Input.GetMouseButtonDown(0))
			{
			guitexture.texture = hoverTexture;
			gogo = "AA";
			}
			}
			
	if(Input.GetMouseButtonUp(0))
		{
		 if(gogo =="AA")
		 {
			gogo ="BB";
			// GUITexture placement uses viewport units from 0 to 1, so the mouse position is
			// converted to match the corner thresholds below.
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);

 // Restores the texture for the current step after the hover texture. Steps 1 to 6 map to step1,
 // step2, altStep3, step3, step4 and altStep4.
 if(step == 1)
guitexture.texture = step1Texture;
if(step == 2)
guitexture.texture = step2Texture;
 if(step == 3)
guitexture.texture = altStep3Texture;
 if(step == 4)
guitexture.texture = step3Texture;
 if(step == 5)
guitexture.texture = step4Texture;
 if(step == 6)
guitexture.texture = altStep4Texture;
		}
		
	}


// A drop in the top-right corner succeeds only at steps 3 and 6, but every step still advances.
// For example, step 1 dropped here plays a failure and moves to step 2.
if(this.transform.position.x > 0.8f && this.transform.position.y > 0.7f && gogo == "BB")
{
if(step == 1)
{
step = 2;
guitexture.texture = step2Texture;
this.PlayFailure();
}
else if(step == 2)
{
step = 3;
guitexture.texture = altStep3Texture;
this.PlayFailure();
}
else if(step == 3)
{
this.PlaySuccess();
step = 4;
guitexture.texture = step3Texture;
}
else if(step == 4)
{
step = 5;
guitexture.texture = step4Texture;
this.PlayFailure();
}
else if(step == 5)
{
step = 6;
guitexture.texture = altStep4Texture;
this.PlayFailure();
}
else if(step == 6)
{
step = 1;
guitexture.texture = step1Texture;
this.PlaySuccess();
}
}

// The bottom-right corner is the mirror case: it succeeds at steps 1, 2, 4 and 5 and fails at 3
// and 6.
if(this.transform.position.x > 0.8f && this.transform.position.y < 0.4f && gogo == "BB")
{
if(step == 1)
{
step = 2;
guitexture.texture = step2Texture;

this.PlaySuccess();
}
else if(step == 2)
{
step = 3;
guitexture.texture = altStep3Texture;

this.PlaySuccess();
}
else if(step == 3)
{
this.PlayFailure();
step = 4;
guitexture.texture = step3Texture;
}
else if(step == 4)
{
step = 5;
guitexture.texture = step4Texture;

this.PlaySuccess();
}
else if(step == 5)
{
step = 6;
guitexture.texture = altStep4Texture;
this.PlaySuccess();
}
else if(step == 6)
{
step = 1;
guitexture.texture = step1Texture;
this.PlayFailure();
}
}




}


public void PlaySuccess()
{
GameObject.Find("ooooo").animation.Play("xxxx");
// Moving back to (0.19, 0.5) takes the object out of both corner zones, so the same drop is not
// judged again on the next frame.
transform.position = new Vector3(0.19f,0.5f,1);
AudioSource.PlayClipAtPoint(okSound,new Vector3(0,1,-10));

}

public void PlayFailure()
{
GameObject.Find("xxxxx").animation.Play("xxxx");
transform.position = new Vector3(0.19f,0.5f,1);
AudioSource.PlayClipAtPoint(noSound,new Vector3(0,1,-10));

}

public void OnGUI() {
	 // Draws at the mouse, offset 50 pixels left and 80 up. GUI y runs downward, so the mouse y is
	 // subtracted from Screen.height.
	 if(gogo =="AA")
		 {
 if(step == 1)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), step1Texture);
if(step == 2)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), step2Texture);
 if(step == 3)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), altStep3Texture);
 if(step == 4)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), step3Texture);
 if(step == 5)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), step4Texture);
 if(step == 6)
GUI.Label (new Rect(Input.mousePosition.x - 50, Screen.height -  Input.mousePosition.y - 80, cWidth, cHeight), altStep4Texture);
}
	
	
}
}
