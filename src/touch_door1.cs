/*
 * In TOUCH mode, a mouse press on this object plays clickSound at target's position. It then calls
 * doorChange(true) on the SceneState of the object named story, which opens the door.
 */
using UnityEngine;

public class touch_door1 : MonoBehaviour {
	
	// 마우스로 클릭한 오브젝트
	public Camera mycam;
	public AudioClip clickSound;
	public Transform target;
	
	void Update () 
	{
		if ((SceneState.playMode == "TOUCH") && (isFocused(transform) && Input.GetMouseButtonDown(0)))
		{
			AudioSource.PlayClipAtPoint(clickSound , target.position);
			((SceneState) GameObject.Find("story").GetComponent(typeof( SceneState ) )).doorChange(true);
		}
	}
	
	// 클릭한 오브젝트가 맞는지 확인
	public bool isFocused(Transform obj)
	{
		RaycastHit hit = new RaycastHit();
		bool result = false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		
		// Only the nearest hit counts, so a collider in front of this object makes the result
		// false.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			result = hit.transform == obj;
		
		return result;
	}
}
