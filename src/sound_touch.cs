/*
 * In touch mode, a left click plays clickSound at the fixed point (0,1,-45) when the ray from
 * mycam hits this object before anything else.
 */
using UnityEngine;

public class sound_touch : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public void  Update ()
	{
		if(SceneState.playMode=="TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0))
			AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
	}
	/// <summary>
	/// Only the nearest collider counts, so an object in front blocks this one.
	/// </summary>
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
