/*
 * Picture-answer button for question 4 of QuizQuestionPanel. A press plays a click sound and the
 * "yb_7_ban" animation, and a release on wordBlank while qNum5 is 4 starts yesQ, which moves the
 * quiz to question 5. Any other question deducts a point.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blank5_5: MonoBehaviour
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
			GameObject.Find("yb_7_ban").animation.Play("clickTextureY");
		}

		if (wordBlank.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
			if (step==0){
				// qNum5 becomes 4 after blank5_4 accepts question 3.
				if (QuizQuestionPanel.qNum5 == 4) {
					AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
					StartCoroutine(yesQ());
					
				} else {
				notBlank1();
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the curtain and praise animations, waits one second, then loads scene blank_3.
	/// </summary>
	public IEnumerator  okBlank1 (){
		GameObject.Find("curtan").animation.Play("quiz_curtanUp");
			GameObject.Find("great").animation.Play("drag_great");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("blank_3");
	}

	public void  notBlank1 (){
		GameObject.Find("bad").animation.Play("drag_bad");
			SceneState.quizScore = SceneState.quizScore - 1;
			AudioSource.PlayClipAtPoint(badSound, new Vector3(0,1,-10));
	}
	
	public IEnumerator  yesQ (){
		GameObject.Find("good").animation.Play("good");
			// Praise shows for 1.2 seconds before qNum5 advances; until then it stays 4, so
			// another release in that time also counts as correct.
			yield return new WaitForSeconds(1.2f);
			QuizQuestionPanel.qNum5 = 5;
	}
}
