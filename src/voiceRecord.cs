using UnityEngine;

/// <summary>
/// The voice_record page's script, on the object named "script". Its buttons pick a phrase from 1
/// to 20 and tell RecordAudio, on "Main Camera222", to record, stop and play it; RecordAudio answers
/// with recordStart when a take begins and timeOver when it runs too long.
/// </summary>
public class voiceRecord : MonoBehaviour {

	public GUITexture recBtn;
	public GUITexture stopBtn;
	public GUITexture playBtn;
	public GUITexture nextBtn;
	public GUITexture beforeBtn;
	public int phraseNum = 1;
	public GameObject audioPlayScript;

	void Start () {
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	void Update () {
		// Hidden buttons are skipped, as record and stop take turns on the page.
		if (pressed(recBtn)) audioPlayScript.SendMessage("Rec", phraseNum);
		if (pressed(stopBtn)) timeOver();
		if (pressed(playBtn)) audioPlayScript.SendMessage("Play", phraseNum);
		if (pressed(nextBtn) && phraseNum < 20) phraseNum++;
		if (pressed(beforeBtn) && phraseNum > 1) phraseNum--;
	}

	public bool pressed(GUITexture btn)
	{
		return btn.gameObject.active && btn.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0);
	}

	public void recordStart()
	{
		recBtn.active = false;
		stopBtn.active = true;
	}

	public void timeOver()
	{
		audioPlayScript.SendMessage("Stop");
		recBtn.active = true;
		stopBtn.active = false;
	}
}
