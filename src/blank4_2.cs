/*
 * A tap target for the second senses sentence. A press on wordBlank plays a click sound, and a
 * release on it is judged against QuestionTextSenses.qNum4. When the counter is 2, positionChange
 * shows the word in place and then moves the quiz on to sentence 3; otherwise a point is deducted.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blank4_2: MonoBehaviour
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
			// Start sets step to 0, the only value that lets a release be judged.
			if (step==0){
				if (QuestionTextSenses.qNum4 == 2) {
					AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
					StartCoroutine(positionChange());
					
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
	
	public IEnumerator positionChange (){
		// Snaps the moving word onto the blank and shows praise for 1.2 seconds, then advances to
		// sentence 3 and parks the word at (0.5, 0.75); the Vector2 becomes a Vector3 with z 0.
		moveTexture.position = target.position;
			GameObject.Find("good").animation.Play("good");
			yield return new WaitForSeconds(1.2f);
			// Until this line qNum4 stays 2, so another release on the blank during the wait is
			// also judged correct.
			QuestionTextSenses.qNum4 = 3;
			moveTexture.position = new Vector2(0.5f,0.75f);
	}
}
