/*
 * These tests drive the voice recording page and the recorder object through simulated time and
 * screen taps. They check how a take is rated, where it is written and how it plays back. Each
 * test gets its own temporary storage folder, named through an environment variable in the
 * constructor and deleted in Dispose. Page and Recorder build the scene objects the scripts look
 * up by name, so they must run before any tap or time step. A story page in REC mode is also shown
 * playing a phrase that was recorded before the page existed.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RecordingTests : World
{
    /// <summary>
    /// A new GUID per test instance keeps parallel or leftover runs from sharing WAV files.
    /// </summary>
    private readonly string storage = Path.Combine(Path.GetTempPath(), "storybook-tests-" + Guid.NewGuid().ToString("N"));

    public RecordingTests()
    {
        // The recorder reads this variable for its folder, which is why the WAV files asserted
        // below appear under storage.
        Environment.SetEnvironmentVariable("AUDIO_RECORDER_STORAGE", storage);
    }

    public override void Dispose()
    {
        // The folder exists only if a take was written, so the check avoids deleting a path that
        // was never made.
        if (Directory.Exists(storage)) Directory.Delete(storage, true);
        base.Dispose();
    }

    /// <summary>The object that story pages and the recording page send to.</summary>
    private static RecordAudio Recorder()
    {
        RecordAudio recorder = Script<RecordAudio>("Main Camera222");
        recorder.waitImg = Button("waitImg", 0.5f, 0.9f);
        recorder.recordImg = Button("recordImg", 0.5f, 0.9f);
        return recorder;
    }

    /// <summary>The voice_record page: record and stop share a spot, as they take turns.</summary>
    private voiceRecord Page()
    {
        Recorder();
        Animated("great");
        Animated("good");
        Animated("bad");
        voiceRecord page = Script<voiceRecord>("script");
        page.recBtn = Button("recBtn", 0.5f, 0.1f);
        page.stopBtn = Button("stopBtn", 0.5f, 0.1f);
        // Stop starts hidden, so the first tap at the shared spot reaches record.
        page.stopBtn.active = false;
        page.playBtn = Button("playBtn", 0.8f, 0.1f);
        page.nextBtn = Button("nextBtn", 0.9f, 0.5f);
        page.beforeBtn = Button("beforeBtn", 0.1f, 0.5f);
        EngineHost.Step(0.05f);
        return page;
    }

    /// <summary>Taps record, then lets the take run for the given seconds once it has started.</summary>
    private static void Record(voiceRecord page, float seconds)
    {
        // After the tap, the 0.2 s run and the 0.05 s subtraction add up to seconds + 0.15 of
        // elapsed time (12.05 s for 11.9), allowing for the take starting a little after the tap.
        Tap(0.5f, 0.1f, 0.05f);
        EngineHost.Run(0.2f);
        Assert.True(page.stopBtn.gameObject.active);
        Assert.False(page.recBtn.gameObject.active);
        EngineHost.Run(seconds - 0.05f);
    }

    /// <summary>
    /// Page creates one animated object per rating, and a rating counts as shown when that object
    /// plays its go clip.
    /// </summary>
    private static bool Rated(string rating)
    {
        return Playing(rating, "go");
    }

    [Fact]
    public void ATakeStoppedNearItsTargetIsGreatIsWrittenAndPlaysBack()
    {
        voiceRecord page = Page();

        // A take of about twelve seconds is rated great, and the clip length check below allows
        // 11.8 to 12.1 s.
        Record(page, 11.9f);
        Tap(0.5f, 0.1f, 0.05f);

        Assert.True(Rated("great"));
        Assert.True(page.recBtn.gameObject.active);
        Assert.False(page.stopBtn.gameObject.active);
        Assert.True(File.Exists(Path.Combine(storage, "AudioFile1.wav")));

        // The play button at (0.8, 0.1) loads the current phrase's file into the recorder's audio
        // source.
        Tap(0.8f, 0.1f);
        AudioSource voice = GameObject.Find("Main Camera222").audio;
        Assert.Equal("AudioFile1", voice.clip.name);
        Assert.InRange(voice.clip.length, 11.8f, 12.1f);
        Assert.True(voice.isPlaying);
    }

    [Fact]
    public void ATakeOffByOneToTwoSecondsIsGoodAndFurtherOffIsBad()
    {
        voiceRecord page = Page();
        // Since about twelve seconds rates great, 10.8 s is roughly a second short and rates good,
        // while 6 s is far short and rates bad.
        Record(page, 10.8f);
        Tap(0.5f, 0.1f, 0.05f);
        Assert.True(Rated("good"));
        Assert.False(Rated("bad"));

        Record(page, 6);
        Tap(0.5f, 0.1f, 0.05f);
        Assert.True(Rated("bad"));
    }

    [Fact]
    public void ATakeLeftRunningIsStoppedByTimeOverAt29Seconds()
    {
        voiceRecord page = Page();
        // Two taps on next and one on before leave phraseNum at 2, so this take belongs to phrase
        // 2.
        Tap(0.9f, 0.5f);
        Tap(0.9f, 0.5f);
        Tap(0.1f, 0.5f);
        Assert.Equal(2, page.phraseNum);

        Record(page, 29);
        // Stop is still showing after 29 s, so the time limit has not yet ended the take.
        Assert.True(page.stopBtn.gameObject.active);
        EngineHost.Run(0.5f);

        Assert.True(page.recBtn.gameObject.active);
        Assert.False(page.stopBtn.gameObject.active);
        Assert.True(Rated("bad"));
        Tap(0.8f, 0.1f);
        // The clip runs about 29.1 to 29.4 s, so the take was cut off by the limit and not by a
        // tap.
        Assert.InRange(GameObject.Find("Main Camera222").audio.clip.length, 29.1f, 29.4f);
    }

    [Fact]
    public void PlayingAPhraseNeverRecordedReportsItsErrorAndPlaysNothing()
    {
        Page();

        Tap(0.8f, 0.1f);

        // With nothing recorded, the error names the missing AudioFile1.wav and no clip gets
        // assigned.
        Assert.Contains(EngineHost.log, line => line.Contains("AudioFile1.wav"));
        Assert.Null(GameObject.Find("Main Camera222").audio.clip);
    }

    [Fact]
    public void AStoryPageInRecModePlaysTheRecordedPhrase()
    {
        // AudioFile2.wav is recorded straight through AudioRecorderAndroid for 3 s, before any
        // page exists, and page two in REC mode plays phrase 2.
        AudioRecorderAndroid.startRecording("AudioFile2.wav");
        EngineHost.Run(3);
        AudioRecorderAndroid.stopRecording();
        SceneState.languageMode = "REC";
        SceneState.playMode = "TOUCH";
        Recorder();
        Animated("pageArrow");
        SceneTwoStory page = Script<SceneTwoStory>("story");

        // After 1.2 s the page has asked for its phrase, and the 2.9 to 3.1 s length shows it is
        // the 3 s take.
        EngineHost.Run(1.2f);

        AudioSource voice = GameObject.Find("Main Camera222").audio;
        Assert.Equal("AudioFile2", voice.clip.name);
        Assert.InRange(voice.clip.length, 2.9f, 3.1f);
        Assert.True(voice.isPlaying);
    }
}
