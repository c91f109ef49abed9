/*
 * In TOUCH mode, a click on this object plays a sound and the "bee6_move" animation on the object
 * named "bee".
 */
using UnityEngine;

[System.Serializable]
public class touch_6_bee : MonoBehaviour
{
	public Camera mycam;
	public AudioClip clickSound;

	public void Update () 
	{
		// The raycast runs every frame, before the button is checked.
		if(SceneState.playMode=="TOUCH" && isFocused(transform)) 
		{
			if(Input.GetMouseButtonDown(0)) 
			{
			AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
			GameObject.Find("bee").animation.Play("bee6_move");
			}
		}
	}

	/// <summary>
	/// Casts from mycam through the cursor; returns true only when the nearest hit's transform is
	/// obj, false when nothing is hit.
	/// </summary>
	public bool isFocused(Transform obj) 
	{
	    RaycastHit hit;
	    bool focused = false;
	    Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
	    if (Physics.Raycast(ray, out hit, Mathf.Infinity)) focused= (hit.transform == obj);
	    return focused;
	}
}
