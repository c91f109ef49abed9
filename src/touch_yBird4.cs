/*
 * A press on this object in TOUCH mode plays clickSound and ybMove4 on yBird. For about one second
 * afterwards, yBirdCube slides along x at 0.5 units a second. ybPosition plays father_4_bigMove on
 * yBird.
 */
using UnityEngine;

public class touch_yBird4 : MonoBehaviour {
	
	// 마우스로 클릭한 오브젝트
	public Camera mycam;
	public AudioClip clickSound;
	public bool cubeMove;
	public float cubeTimer;
	void Update () 
	{
		if ((SceneState.playMode == "TOUCH") && (isFocused(transform) && Input.GetMouseButtonDown(0)))
		{
			AudioSource.PlayClipAtPoint(clickSound , new Vector3(0, 1, -42.5f) );
			GameObject.Find("yBird").animation.Play("ybMove4");
			cubeMove = true;
		}
		if(cubeMove == true)
		{
			cubeTimer = cubeTimer + Time.deltaTime;
			GameObject yBirdCube = GameObject.Find("yBirdCube");
			Vector3 cubePos = yBirdCube.transform.position;
			cubePos.x += 0.5f * Time.deltaTime;
			yBirdCube.transform.position = cubePos;
			// The slide ends once the timer passes 1, which resets it to 0; a press during the
			// slide does not restart the timer.
			if(cubeTimer > 1)
			{
				cubeMove = false;
				cubeTimer = 0;
			}
		}
	}
	
	// 클릭한 오브젝트가 맞는지 확인
	public bool isFocused(Transform obj)
	{
		RaycastHit hit = new RaycastHit();
		bool result = false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			result = hit.transform == obj;
		
		return result;
	}
	public void ybPosition()
	{
		GameObject.Find("yBird").animation.Play("father_4_bigMove");
	}
}
