/*
 * Each press on this object in TOUCH mode plays clickSound and then the next of three animations
 * on nabiCube, in turn nabi3Cube_go, nabi3Cube_go2 and nabi3Cube_go3, then back to the first.
 */
using UnityEngine;

public class touch_nabi3 : MonoBehaviour {
	
	// 마우스로 클릭한 오브젝트
	public Camera mycam;
	public AudioClip clickSound;
	public int step;
	public void Start()
	{
		step = 0;
	}
	
	void Update () 
	{
		if ((SceneState.playMode == "TOUCH") && (isFocused(transform) && Input.GetMouseButtonDown(0)))
		{
			AudioSource.PlayClipAtPoint(clickSound , new Vector3(0, 1, -42.5f) );
			// step holds which animation comes next; e.g. after three presses it is 0 again and
			// the cycle restarts.
			if (step == 0){
			GameObject.Find("nabiCube").animation.Play("nabi3Cube_go");
			step = 1;
			}
			else if (step == 1){
			GameObject.Find("nabiCube").animation.Play("nabi3Cube_go2");
			step = 2;
			}
			else if (step == 2){
			GameObject.Find("nabiCube").animation.Play("nabi3Cube_go3");
			step = 0;
			}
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
