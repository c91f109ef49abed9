/*
 * In TOUCH mode, a click whose camera raycast hits this object plays clickSound and starts both
 * the gami2Cube animation and gami7_zig on gami2.
 */
using UnityEngine;

public class touch_gami_2 : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;

	// Update is called once per frame
	void Update () {
		if(SceneState.playMode=="TOUCH"){
			if (isFocused (transform)) {
				if (Input.GetMouseButtonDown (0)) {
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
					GameObject.Find("gami2Cube").animation.Play("gami2CubeGo");
					GameObject.Find("gami2").animation.Play("gami7_zig");
				}
			}
		}
	}
	/// <summary>
	/// Returns true only when the nearest raycast hit from mycam under the mouse is the given
	/// transform.
	/// </summary>
	public bool isFocused(Transform obj){
		RaycastHit hit=new RaycastHit();
		bool focused=false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			focused = (hit.transform == obj);
		}
		return focused;
	}
}
