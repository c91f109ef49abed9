/*
 * One of five picture-answer buttons for QuizQuestionPanel. A press on wordBlank plays a click
 * sound and the "daram" animation, and a release is correct only on question 5, the last one. A
 * correct answer raises the curtain and loads quizScorePage one second later; a wrong one costs a
 * point.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blank5_1: MonoBehaviour
{
	public GUITexture wordBlank;
	public Transform moveTexture;
		
	public AudioClip badSound;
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
			GameObject.Find("daram").animation.Play("clickTextureD");
		}

		
		if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
			if (step==0){
				// qNum5 reaches 5 only after blank5_5 accepts the answer to question 4.
				if (QuizQuestionPanel.qNum5 == 5) {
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
			yield return new WaitForSeconds(1);
			Application.LoadLevel("quizScorePage");
	}

	public void  notBlank1 (){
		GameObject.Find("bad").animation.Play("drag_bad");
			// Every wrong release lowers the shared score by one.
			SceneState.quizScore = SceneState.quizScore - 1;
			AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
	}
}
