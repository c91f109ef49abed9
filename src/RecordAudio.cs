/*
 * Runs a timed voice-recording exercise with a vertical progress bar and plays back saved takes.
 * Rec selects a take and arms a 0.2-second delay; Update then calls RecStart, which starts
 * recording to that take's file, sets a per-take target, and tells the "script" object that
 * recording began. While recording, Update advances progress in seconds and OnGUI draws it against
 * the target mark. Stop grades how close progress came to the target, shows a result animation and
 * stops recording. Play loads a numbered take and plays it through this object's AudioSource.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(AudioSource))]
public class RecordAudio : MonoBehaviour {
	
	private const string filename1 = "AudioFile1.wav";
	private const string filename2 = "AudioFile2.wav";
	private const string filename3 = "AudioFile3.wav";
	private const string filename4 = "AudioFile4.wav";
	private const string filename5 = "AudioFile5.wav";
	private const string filename6 = "AudioFile6.wav";
	private const string filename7 = "AudioFile7.wav";
	private const string filename8 = "AudioFile8.wav";
	private const string filename9 = "AudioFile9.wav";
	private const string filename10 = "AudioFile10.wav";
	private const string filename11 = "AudioFile11.wav";
	private const string filename12 = "AudioFile12.wav";
	private const string filename13 = "AudioFile13.wav";
	private const string filename14 = "AudioFile14.wav";
	private const string filename15 = "AudioFile15.wav";
	private const string filename16 = "AudioFile16.wav";
	private const string filename17 = "AudioFile17.wav";
	private const string filename18 = "AudioFile18.wav";
	private const string filename19 = "AudioFile19.wav";
	private const string filename20 = "AudioFile20.wav";	
	/// <summary>
	/// Reference width and height for the GUI layout; Start replaces them with the real screen size
	/// in pixels.
	/// </summary>
	float BOX_X = 500.0f;
	float BOX_Y = 500.0f;

	public Texture2D progressBarGood;
	public Texture2D progressBarFull;
	public Texture2D progressBarEmpty;
	bool progressShown = true;
	public GUITexture waitImg;
	public GUITexture recordImg;
	public GameObject audioPlayScript;
	/// <summary>
	/// Take number from 1 to 20, set by Rec and read later by RecStart; other values start no
	/// recording.
	/// </summary>
	int voiceNum = 0;
	float waitTime = 0.0f;
	
	/// <summary>
	/// Seconds since RecStart, reset to zero by Stop; Stop compares it against progressTime / 10.
	/// </summary>
	float progress = 0.0f;
	float progressTime = 0.0f;
	
	bool recordWait = false;
	bool recordStart = false;
	bool recordError = false;
	
	void Start()
	{
		// Only the first object named "script" is found; SendMessage calls on it in Update and
		// RecStart fail if none exists.
		audioPlayScript = GameObject.Find("script");
		BOX_X = Screen.width;
		BOX_Y = Screen.height;
		if (audio == null)
        {
			this.gameObject.AddComponent<AudioSource>();
		}
	}
	
	void Update ()
	{
		if(recordWait)
		{
			// Delay step: waitTime collects frame times until it reaches 0.2 s, so recording
			// starts on the first frame after that.
			if(waitTime < 0.2f)
			{
				waitTime += Time.deltaTime;
			}
			else
			{
				RecStart();
				waitTime = 0.0f;
				recordWait = false;
			}
		}
		if(recordStart)
		{
			// Progress stops growing at 29.2 s, and from then on every frame sends "timeOver"
			// until Stop clears recordStart.
			if(progress < 29.2f)
			{
				// The record image stays visible for about the first second of recording.
				if(progress > 1.0f)
				{
					recordImg.active = false;
				}
				progress += Time.deltaTime;
			}
			else 
			{
				audioPlayScript.SendMessage("timeOver");
			}	
 		} 	
	}
	
	void OnGUI () 
	{
		if(progressShown)
		{
			// Positions are written for a 320 x 480 layout and scaled, so x = 255 on a
			// 640-pixel-wide screen becomes 510.
			GUI.DrawTexture(new Rect(BOX_X/320.0f * 255.0f, BOX_Y/480.0f * 95.0f, BOX_X/320.0f * 20.0f, BOX_Y/480.0f * 300.0f), progressBarEmpty);
			if(recordStart)
			{	 
				// The negative height makes the bar grow upward from y = 393; its height is the
				// target progressTime in layout units.
				GUI.DrawTexture(new Rect(BOX_X/320.0f * 257.0f, BOX_Y/480.0f * 393.0f, BOX_X/320.0f * 16.0f, -BOX_Y/480.0f * progressTime), progressBarGood);
				// The fill height is 10 × progress, so it reaches the target bar's top when
				// progress equals progressTime / 10, as Stop expects.
				GUI.DrawTexture(new Rect(BOX_X/320.0f * 259.0f, BOX_Y/480.0f * 393.0f, BOX_X/320.0f * 12.0f, -BOX_Y/480.0f * 10 * progress), progressBarFull);	
			}		
		}	
	}

	void Rec(int num)
	{
		// Only arms the delayed start; Update calls RecStart about 0.2 s later.
		waitImg.active = true;
        voiceNum = num;
		recordWait = true;
	}
	
	/// <summary>
	/// Each take has its own file and target; progressTime is ten times the target in seconds, so
	/// take 2's 240 means 24 s. For numbers outside 1 to 20, progressTime keeps its previous value,
	/// but the state below still switches to recording.
	/// </summary>
	void RecStart()
	{
        if (voiceNum == 1) {
            AudioRecorderAndroid.startRecording (filename1);
            progressTime = 120.0f;
        }
        if (voiceNum == 2) {
            AudioRecorderAndroid.startRecording (filename2);
            progressTime = 240.0f;
        }
        if (voiceNum == 3) {
            AudioRecorderAndroid.startRecording (filename3);
            progressTime = 120.0f;
        }
        if (voiceNum == 4) {
            AudioRecorderAndroid.startRecording (filename4);
            progressTime = 100.0f;
        }
        if (voiceNum == 5) {
            AudioRecorderAndroid.startRecording (filename5);
            progressTime = 150.0f;
        }
        if (voiceNum == 6) {
            AudioRecorderAndroid.startRecording (filename6);
            progressTime = 130.0f;
        }
        if (voiceNum == 7) {
            AudioRecorderAndroid.startRecording (filename7);
            progressTime = 210.0f;
        }
        if (voiceNum == 8) {
            AudioRecorderAndroid.startRecording (filename8);
            progressTime = 110.0f;
        }
        if (voiceNum == 9) {
            AudioRecorderAndroid.startRecording (filename9);
            progressTime = 120.0f;
        }
        if (voiceNum == 10) {
            AudioRecorderAndroid.startRecording (filename10);
            progressTime = 70.0f;
        }
        if (voiceNum == 11) {
            AudioRecorderAndroid.startRecording (filename11);
            progressTime = 120.0f;
        }
        if (voiceNum == 12) {
            AudioRecorderAndroid.startRecording (filename12);
            progressTime = 100.0f;
        }
        if (voiceNum == 13) {
            AudioRecorderAndroid.startRecording (filename13);
            progressTime = 100.0f;
        }
        if (voiceNum == 14) {
            AudioRecorderAndroid.startRecording (filename14);
            progressTime = 160.0f;
        }
        if (voiceNum == 15) {
            AudioRecorderAndroid.startRecording (filename15);
            progressTime = 80.0f;
        }
        if (voiceNum == 16) {
            AudioRecorderAndroid.startRecording (filename16);
            progressTime = 60.0f;
        }
        if (voiceNum == 17) {
            AudioRecorderAndroid.startRecording (filename17);
            progressTime = 110.0f;
        }
        if (voiceNum == 18) {
            AudioRecorderAndroid.startRecording (filename18);
            progressTime = 75.0f;
        }
        if (voiceNum == 19) {
            AudioRecorderAndroid.startRecording (filename19);
            progressTime = 105.0f;
        }
        if (voiceNum == 20) {
            AudioRecorderAndroid.startRecording (filename20);
            progressTime = 120.0f;
        }
		waitImg.active = false;
		recordImg.active = true;
		recordStart = true;
		audioPlayScript.SendMessage("recordStart");
	}
	
	void Stop()
	{    
		// The signed gap between the target and the time actually recorded; a positive value means
		// the recording stopped early.
		float stopTime = progressTime/10 - progress;      
        // Grading is symmetric: take 2 with a 24 s target stopped at 23.7 s gives 0.3, so "great";
        // stopped at 22.8 s gives 1.2, so "good". A gap of exactly 0, ±0.5 or ±2 matches neither
        // range and falls through to "bad".
        if ((stopTime < 0.5 && stopTime > 0) || (stopTime > -0.5 && stopTime < 0))
        {
            GameObject.Find("great").animation.Play("go");
        }
        else if ((stopTime < 2 && stopTime >0.5) || (stopTime > -2 && stopTime < -0.5)) 
        {
            GameObject.Find("good").animation.Play("go");
        }
        else 
        {
            GameObject.Find("bad").animation.Play("go");
        }        
		// Clearing these ends progress tracking in Update and hides the fill bars in OnGUI before
		// recording is stopped.
		recordStart = false;
		progress = 0.0f;  
        
        AudioRecorderAndroid.stopRecording();
	}
	
	void Play(int num)
	{
		string file = string.Empty;
		// The take numbers map to the same file names that RecStart records into; numbers outside
		// 1 to 20 leave file empty.
		if(num == 1)
		{
			file = "file:///mnt/sdcard/AudioFile1.wav";
		}
        if(num == 2)
		{
			file = "file:///mnt/sdcard/AudioFile2.wav";
		}
        if(num == 3)
		{
			file = "file:///mnt/sdcard/AudioFile3.wav";
		}
        if(num == 4)
		{
			file = "file:///mnt/sdcard/AudioFile4.wav";
		}
        if (num == 5) {
            file = "file:///mnt/sdcard/AudioFile5.wav";
        }
        if (num == 6) {
            file = "file:///mnt/sdcard/AudioFile6.wav";
        }
        if (num == 7) {
            file = "file:///mnt/sdcard/AudioFile7.wav";
        }
        if (num == 8) {
            file = "file:///mnt/sdcard/AudioFile8.wav";
        }
        if (num == 9) {
            file = "file:///mnt/sdcard/AudioFile9.wav";
        }
        if (num == 10) {
            file = "file:///mnt/sdcard/AudioFile10.wav";
        }
        if (num == 11) {
            file = "file:///mnt/sdcard/AudioFile11.wav";
        }
        if (num == 12) {
            file = "file:///mnt/sdcard/AudioFile12.wav";
        }
        if (num == 13) {
            file = "file:///mnt/sdcard/AudioFile13.wav";
        }
        if (num == 14) {
            file = "file:///mnt/sdcard/AudioFile14.wav";
        }
        if (num == 15) {
            file = "file:///mnt/sdcard/AudioFile15.wav";
        }
        if (num == 16) {
            file = "file:///mnt/sdcard/AudioFile16.wav";
        }
        if (num == 17) {
            file = "file:///mnt/sdcard/AudioFile17.wav";
        }
        if (num == 18) {
            file = "file:///mnt/sdcard/AudioFile18.wav";
        }
        if (num == 19) {
            file = "file:///mnt/sdcard/AudioFile19.wav";
        }
        if (num == 20) {
            file = "file:///mnt/sdcard/AudioFile20.wav";
        }
        Debug.Log("file : " + file);
        Action<string> errorCallback = delegate (string error)
        {
            Debug.Log(error);
        };
        
        // Runs when the clip finishes loading and replaces whatever clip the AudioSource held
        // before.
        Action<AudioClip> success = delegate (AudioClip clip)
        {
			audio.clip = clip;
			audio.Play();
		};
        
        // Loading runs as a coroutine on this component, so playback starts on a later frame, not
        // during Play.
        StartCoroutine(AudioRecorderAndroid.loadAudioFileAtPath(file, errorCallback, success));
	}
	
	/// <summary>
	/// Public handlers with the same effect as Play's inline callbacks, except that errors are
	/// logged as errors.
	/// </summary>
	public void onError(string error) 
	{
		Debug.LogError("error loading audio file: " + error);
	}
	
	public void onSuccess(AudioClip clip) 
	{
		audio.clip = clip;
		audio.Play();
	}
	/// <summary>
	/// These hide or show the whole bar drawn in OnGUI without changing the recording state.
	/// </summary>
	void progressOff()
	{
		progressShown = false;
	}
	void progressOn()
	{
		progressShown = true;
	}
	
	void AudioStop()
	{
		audio.Stop();
	}
	
}
