/*
 * In TOUCH mode, clicking this object plays a sound and the "bg6_dook" animation on "bg6_gul".
 * blackYb separately plays "yb6_dook" on "ybCube".
 */
using UnityEngine;

[System.Serializable]
public class touch_dook6 : MonoBehaviour
{
	public Camera mycam;
	public AudioClip clickSound;

	public void Update () 
	{
		if(SceneState.playMode=="TOUCH" && isFocused(transform)) 
		{
			if(Input.GetMouseButtonDown(0)) 
			{
			AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
			GameObject.Find("bg6_gul").animation.Play("bg6_dook");
			}
		}
	}

	/// <summary>
	/// True only if the nearest collider hit by a ray from mycam through the cursor has obj as its
	/// transform; a miss returns false.
	/// </summary>
	public bool isFocused(Transform obj) 
	{
	    RaycastHit hit;
	    bool focused = false;
	    Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
	    if (Physics.Raycast(ray, out hit, Mathf.Infinity)) focused= (hit.transform == obj);
	    return focused;
	}

	public void blackYb ()
	{
		GameObject.Find("ybCube").animation.Play("yb6_dook");
	}
}
