/*
 * On a left click, casts a ray from mycam through the mouse to test whether this object is the
 * nearest hit; the click body is empty.
 */
using UnityEngine;

public class meshBtn : MonoBehaviour {

	public Camera mycam;	
	public void Update () {
	
	if(isFocused(transform) && Input.GetMouseButtonDown(0))
		{
		}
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
