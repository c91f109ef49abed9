/*
 * In TOUCH play mode, a click that raycasts onto this object plays clickSound and starts a hop.
 * The object rises each frame for 0.25 seconds, then falls each frame for 0.25 seconds. The
 * per-frame step scales with screen height and is 0.17 units at 480 pixels tall.
 */
using UnityEngine;
using System;

[System.Serializable]
public class jump_touch : MonoBehaviour {

public Camera mycam;

public AudioClip clickSound;

private bool goJump;
private bool stopJump;
private float goTime;
private float stopTime;

private float BOX_Y = 500.0f;


public void Start ()
{


    BOX_Y = Screen.height;
}

	public void Update () {
	if(SceneState.playMode =="TOUCH")
	   {
	   if(isFocused(this.transform))
	   {
	    if(Input.GetMouseButtonDown(0))
	    {
	    	AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
		
		goJump = true;
		}
		}
		
		if(goJump)
		{  
		goTime += Time.deltaTime;
		if(goTime < 0.25f)
		this.transform.position  += new Vector3(0,BOX_Y / 480 * 0.17f,0);
		else
		{
		goJump = false;
		goTime = 0;
		stopJump = true;
			}
		}
		 
		if(stopJump)
		{   
		stopTime += Time.deltaTime;
		if(stopTime < 0.25f)
		this.transform.position  -= new Vector3(0,BOX_Y / 480 * 0.17f,0);
		else
		{
		stopJump = false;
		stopTime = 0;
		  }
		}

	}
	}

public bool isFocused(Transform obj) {

RaycastHit hit;
 bool focused = false;
Ray ray = mycam.ScreenPointToRay (Input.mousePosition);
    // Only the first collider hit counts, so another object in front of this one blocks focus.
    if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        focused  =  (hit.transform == obj);
  
 return focused;
}
}
