/*
 * In TOUCH mode, a mouse press on this object plays clickSound at (0,1,-45) and plays joojun_1_1
 * on the object named joojun.
 */
using UnityEngine;

public class touch_joojun : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	void Update () 
	{
		if ((SceneState.playMode == "TOUCH") && (isFocused(transform) && Input.GetMouseButtonDown(0)))
		{
			AudioSource.PlayClipAtPoint(clickSound , new Vector3(0, 1, -45) );
			GameObject.Find("joojun").animation.Play("joojun_1_1");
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
