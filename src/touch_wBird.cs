/*
 * At two seconds, hG starts wBird9_1 and sets startMoveH and startMoveG to "GO". Later, at ten
 * seconds in AUTO mode or on any click in TOUCH mode, wBird9_2 plays and eventLast starts the
 * hengel and gt animations one second after.
 */
using UnityEngine;
using System.Collections;

public class touch_wBird : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public float bTimer;
	public int step;
	// Use this for initialization
	void Start () {
		step=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(bTimer<20){
			bTimer+=Time.deltaTime;
		}
		if(bTimer>2 && step==0){
			hG();
			step=1;
		}
		// Setting step to 2 makes the AUTO branch fire only once. The TOUCH branch has no step
		// check, so each click replays the animation and starts another coroutine.
		if(SceneState.playMode=="AUTO"){
			if(bTimer>10 && step==1){
				GameObject.Find("wBirdCube").animation.Play("wBird9_2");
				StartCoroutine_Auto(eventLast());
				step=2;
			}
		}
		if(SceneState.playMode=="TOUCH"){
			if (isFocused (transform)) {
				if (Input.GetMouseButtonDown (0)) {
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));					
					GameObject.Find("wBirdCube").animation.Play("wBird9_2");
					StartCoroutine_Auto(eventLast());
				}
			}
		}
	}
	public bool isFocused(Transform obj){
		RaycastHit hit=new RaycastHit();
		bool focused=false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			focused = (hit.transform == obj);
		}
		return focused;
	}
	
	/// <summary>
	/// The one-second wait makes these four animations follow the wBirdCube animation started just
	/// before.
	/// </summary>
	public IEnumerator eventLast(){
		yield return new WaitForSeconds(1);
		GameObject.Find("hengelCube").animation.Play("henCube9_1");
		GameObject.Find("gtCube").animation.Play("gtCube9_1");
		GameObject.Find("gt").animation.Play("father_up_down");
		GameObject.Find("hengel").animation.Play("father_up_down");
	}
	
	public void hG(){
		GameObject.Find("wBirdCube").animation.Play("wBird9_1");
		unitChange2_09.startMoveH="GO";
		unitChange3_09.startMoveG="GO";
	}
}
