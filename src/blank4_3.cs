/*
 * A tap target for the third senses sentence. A release on wordBlank is correct only while
 * QuestionTextSenses.qNum4 is 3, and okBlank1 then places the word, raises the curtain and loads
 * the next scene. Any other release costs a point.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blank4_3: MonoBehaviour
{
	public GUITexture wordBlank;
	public Transform moveTexture;
		
	public AudioClip badSound;
	public Transform target;
	public AudioClip cSound;
	public AudioClip okSound;
	public Camera myCam;
	
	public int step;

	public void  Start ()
	{
		step = 0;
	}

	public void  Update ()
	{
		// 마우스를 누를 때
		if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-10));
		}

		if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
			// Start sets step to 0; releases are judged only while it stays 0.
			if (step==0){
				if (QuestionTextSenses.qNum4 == 3) {
					AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
					StartCoroutine(okBlank1());
					
				} else {
				notBlank1();
				}
			}
		}
	}
	
	public IEnumerator  okBlank1 (){
		GameObject.Find("curtan").animation.Play("quiz_curtanUp");
			GameObject.Find("great").animation.Play("drag_great");
			// The word snaps onto target while the curtain and praise animations play; after 1.4
			// seconds scene blank_5 loads.
			moveTexture.position = target.position;
			yield return new WaitForSeconds(1.4f);
			Application.LoadLevel("blank_5");
	}

	public void  notBlank1 (){
		GameObject.Find("bad").animation.Play("drag_bad");
			// A wrong release plays the bad animation, lowers the score by one and plays the bad
			// sound.
			SceneState.quizScore = SceneState.quizScore - 1;
			AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
	}
}
