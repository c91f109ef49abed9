/*
 * In TOUCH mode, a mouse press on this object plays clickSound at (0,1,-45), then booCube2_move on
 * booCube and pul2_R on pul_L_L.
 */
using UnityEngine;

public class touch_pul2_L_L: MonoBehaviour {
	
	// 마우스로 클릭한 오브젝트
	public Camera mycam;
	public AudioClip clickSound;
	
	
	void Update () 
	{
		if ((SceneState.playMode == "TOUCH") && (isFocused(transform) && Input.GetMouseButtonDown(0)))
		{
			AudioSource.PlayClipAtPoint(clickSound , new Vector3(0, 1, -45) );
			GameObject.Find("booCube").animation.Play("booCube2_move");
			GameObject.Find("pul_L_L").animation.Play("pul2_R");
		}
	}
	
	// 클릭한 오브젝트가 맞는지 확인
	public bool isFocused(Transform obj)
	{
		RaycastHit hit = new RaycastHit();
		bool result = false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		
		// Only the nearest raycast hit from mycam counts as a press on this object.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			result = hit.transform == obj;
		
		return result;
	}
}
