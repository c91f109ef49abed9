/*
 * In touch mode, plays clickSound at (0,1,-45) when a left click's ray from mycam hits this object
 * as its nearest collider.
 */
using UnityEngine;

public class touch_17_foot : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	public int aStep;
	
	public void Update ()
	{
		if(SceneState.playMode=="TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0))
			AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
	}
	public bool isFocused(Transform obj)
	{
		RaycastHit hit;
		var focused = false;
		var ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit,Mathf.Infinity))
				focused = hit.transform == obj;
		return focused;
	}
}
