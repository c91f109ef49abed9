/*
 * A three-stage drag quiz: one word card is dropped on one of three zones, and the stages want
 * zone 2, then 3, then 1. step names the stage being asked and picks the card texture, while aStep
 * counts correct answers and catches up 0.3 seconds after each one; a stage is judged only while
 * both agree. gogo marks dragging ("AA") or idle ("BB"), and timeMode opens a judging window ("B")
 * from a press until 0.3 seconds after release. The third correct answer raises the curtain and
 * loads dragQuiz_2.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gtDrag: MonoBehaviour
{
	public Texture2D Stage1Texture;
	public Texture2D Stage2Texture;
	public Texture2D Stage3Texture;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	public gtDrag () {}
	
	public string gogo = "BB";
	public string timeMode = "A";
	public int step = 1;
	public int aStep = 1;
	
	//효과음
	public AudioClip okSound;
	public AudioClip noSound;
	public AudioClip dragSound;
	
	//카메라
	public Camera myCam;
	
	//마우스 드래그를 할때 화살표의 가장 꼭대기를 마우스위로 이동
	public int cWidth = 220;
	public int cHeight = 210;
	public int mPosX = 100;
	public int mPosY = 100;
	
	//정답
	public GUITexture AnswerZone1;
	public GUITexture AnswerZone2;
	public GUITexture AnswerZone3;

	public void  Start ()
	{
		// Sets the shared GameBootstrap.bgm value to 1, then resets all quiz state so the scene
		// starts at stage 1.
		GameBootstrap.bgm = 1;
		gogo = "BB";
		timeMode = "A";
		step = 1;
		aStep = 1;
	}
	
	public void  Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
		
		// 마우스를 누를 때
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			guitexture.texture = HighlightTexture;
			gogo = "AA";
			// A press opens the judging window; closeDropWindow shuts it again after the release.
			timeMode = "B";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0,1,-10));
		}
		
		// 마우스를 땔때
		if (Input.GetMouseButtonUp(0) && gogo == "AA") {
			gogo = "BB";
			// timeMode stays "B" for 0.3 seconds, so the zone checks below still see this release
			// frame.
			StartCoroutine(closeDropWindow());
			
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			
			// After the drop, the card shows the current stage texture.
			ResetTexture ();
		}
		// step 1
		if (step == 1 && timeMode == "B" && aStep == 1) {
			// 정답
			if (AnswerZone1.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
			// In stage 1 only zone 2 is right. step moves to 2 at once, but aStep follows only
			// after 0.3 seconds, so no stage block matches in that gap and any drop then is
			// ignored; ResetTexture then shows the stage 2 card.
			if (AnswerZone2.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				StartCoroutine(ShowCorrectFeedback());
				step = 2;
				ResetTexture ();
			}
			if (AnswerZone3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
		}
		// step 2
		if (step == 2 && timeMode == "B" && aStep == 2) {
			// 정답 ans3
			if (AnswerZone1.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
			if (AnswerZone2.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
			if (AnswerZone3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				// Stage 2 accepts zone 3 only, advancing step to 3 before the feedback starts.
				step = 3;
				StartCoroutine(ShowCorrectFeedback());
				ResetTexture ();
			}
		}
		//step 3
		if (step == 3 && timeMode == "B" && aStep == 3) {
			// 정답 ans1
			if (AnswerZone1.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				// Stage 3 accepts zone 1; step 0 matches no stage, card texture or preview, so
				// dragging stops counting while ShowCorrectFeedback finishes the scene.
				step = 0;
				StartCoroutine(ShowCorrectFeedback());
				ResetTexture ();
			}
			if (AnswerZone2.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
			if (AnswerZone3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) ShowWrongFeedback();
		}
	}
	
	/// <summary>
	/// StartCoroutine runs this up to the first yield, so the praise, the card's return to (0.19,
	/// 0.5) and the sound happen at once, and aStep rises 0.3 seconds later. For example, the third
	/// correct answer takes aStep from 3 to 4, which raises the curtain and loads dragQuiz_2 1.5
	/// seconds after that.
	/// </summary>
	public IEnumerator  ShowCorrectFeedback (){
			GameObject.Find("great").animation.Play("drag_great");
			transform.position = new Vector3(0.19f,0.5f,1);
			AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
			yield return new WaitForSeconds(0.3f);
			aStep++;
			if (aStep == 4){
				GameObject.Find("curtan").animation.Play("quiz_curtanUp");
				yield return new WaitForSeconds(1.5f);
				Application.LoadLevel("dragQuiz_2");
			}
	}
	
	public void  ShowWrongFeedback (){
		GameObject.Find("bad").animation.Play("drag_bad");
			// A wrong drop sends the card back to the same home position and costs one point of
			// quiz score.
			transform.position = new Vector3(0.19f,0.5f,1);
			SceneState.quizScore = SceneState.quizScore -1;
			AudioSource.PlayClipAtPoint(noSound, new Vector3(0,1,-10));
	}

	
	public void  OnGUI ()
	{
		if (gogo == "AA") {
			// While dragging, the current stage card follows the cursor, with y flipped into GUI
			// coordinates and offset by mPosX and mPosY.
			if (step == 1) GUI.Label(new Rect(Input.mousePosition.x - mPosX, (Screen.height - Input.mousePosition.y) - mPosY, cWidth, cHeight), Stage1Texture);
			if (step == 2) GUI.Label(new Rect(Input.mousePosition.x - mPosX, (Screen.height - Input.mousePosition.y) - mPosY, cWidth, cHeight), Stage2Texture);
			if (step == 3) GUI.Label(new Rect(Input.mousePosition.x - mPosX, (Screen.height - Input.mousePosition.y) - mPosY, cWidth, cHeight), Stage3Texture);
		}
	}
	
	public IEnumerator  closeDropWindow (){
		// Closing after 0.3 seconds rather than at once keeps the window open through the release
		// frame's zone checks.
		yield return new WaitForSeconds(0.3f);
					timeMode = "A";
	}

	//텍스쳐 이미지 변경
	public void  ResetTexture ()
	{
		// Step 0, or any value other than 1 to 3, leaves the texture as it is.
		if (step == 1) guitexture.texture = Stage1Texture;
		if (step == 2) guitexture.texture = Stage2Texture;
		if (step == 3) guitexture.texture = Stage3Texture;
	}
}
