/*
 * In TOUCH mode, a click on this object plays a sound and starts two animations at once:
 * "nabi6Cube_go" on "nabiCube" and "pul2_R" on "pul".
 */
using UnityEngine;

[System.Serializable]
public class touch_pul6 : MonoBehaviour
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
			// Both animations start on the same frame.
			GameObject.Find("nabiCube").animation.Play("nabi6Cube_go");
			GameObject.Find("pul").animation.Play("pul2_R");
			}
		}
	}

	/// <summary>
	/// Hit only if the nearest object under the cursor, seen from mycam, is obj itself; a miss
	/// leaves the result false.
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
