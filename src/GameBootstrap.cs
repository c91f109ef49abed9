using UnityEngine;

/// <summary>
/// The main_menu scene's script, where the app starts: the language buttons set
/// SceneState.languageMode, the story buttons set SceneState.playMode and the record button picks
/// the recording page; both go through the loading scene, which reads loadingNum.
/// </summary>
public class GameBootstrap : MonoBehaviour {

	/// <summary>
	/// Music switch read by allsound: 1 plays the BGM, 0 mutes it.
	/// </summary>
	static public int bgm = 1;
	/// <summary>
	/// Read by loading: 1 opens scene_1, any other value voice_record.
	/// </summary>
	static public int loadingNum;

	public GUITexture korBtn;
	public GUITexture engBtn;
	public GUITexture japBtn;
	public GUITexture recBtn;
	public GUITexture touchBtn;
	public GUITexture autoBtn;
	public GUITexture voiceBtn;

	public void Update () {
		if (korBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) SceneState.languageMode = "KOR";
		if (engBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) SceneState.languageMode = "ENG";
		if (japBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) SceneState.languageMode = "JAP";
		if (recBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) SceneState.languageMode = "REC";

		if (touchBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) startStory("TOUCH");
		if (autoBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) startStory("AUTO");

		if (voiceBtn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			loadingNum = 2;
			Application.LoadLevel("loading");
		}
	}

	public void startStory(string mode)
	{
		SceneState.playMode = mode;
		loadingNum = 1;
		Application.LoadLevel("loading");
	}
}
