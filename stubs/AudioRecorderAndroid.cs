// Stand-in for the AudioRecorderAndroid microphone plug-in. A device is not rebuilt: nothing is
// heard, but the file work is real. A take is written as a PCM WAV file of silent samples, as long
// as the take lasted in game time, into the storage folder that stands for /mnt/sdcard: the
// AUDIO_RECORDER_STORAGE environment variable, or by default a folder under the temp folder.
using System;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;

public static class AudioRecorderAndroid
{
    private const string Card = "file:///mnt/sdcard/";
    private const int Frequency = 8000;
    private static string recording;
    private static float startedAt;

    public static string storageFolder
    {
        get { return Environment.GetEnvironmentVariable("AUDIO_RECORDER_STORAGE") ?? Path.Combine(Path.GetTempPath(), "audio_recorder"); }
    }

    public static void startRecording(string file)
    {
        recording = file;
        startedAt = Time.time;
    }

    /// <summary>Writes the take as 16-bit mono PCM; without a take running it does nothing.</summary>
    public static void stopRecording()
    {
        if (recording == null) return;
        int dataBytes = (int)Math.Round((Time.time - startedAt) * Frequency) * 2;
        Directory.CreateDirectory(storageFolder);
        using (var wav = new BinaryWriter(File.Create(Path.Combine(storageFolder, recording))))
        {
            wav.Write(Encoding.ASCII.GetBytes("RIFF"));
            wav.Write(36 + dataBytes);
            wav.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            wav.Write(16);
            wav.Write((short)1);
            wav.Write((short)1);
            wav.Write(Frequency);
            wav.Write(Frequency * 2);
            wav.Write((short)2);
            wav.Write((short)16);
            wav.Write(Encoding.ASCII.GetBytes("data"));
            wav.Write(dataBytes);
            wav.Write(new byte[dataBytes]);
        }
        recording = null;
    }

    /// <summary>
    /// Loads a WAV file over one frame and hands onSuccess a clip of its name and length, or calls
    /// onError when the file is missing or is no WAV.
    /// </summary>
    public static IEnumerator loadAudioFileAtPath(string url, Action<string> onError, Action<AudioClip> onSuccess)
    {
        yield return null;
        string path = url.StartsWith(Card) ? Path.Combine(storageFolder, url.Substring(Card.Length)) : url;
        if (!File.Exists(path))
        {
            onError("no audio file at " + url);
            yield break;
        }
        byte[] wav = File.ReadAllBytes(path);
        int channels = 0, frequency = 0, bytesPerSample = 0, dataBytes = -1;
        if (wav.Length >= 12 && Encoding.ASCII.GetString(wav, 0, 4) == "RIFF" && Encoding.ASCII.GetString(wav, 8, 4) == "WAVE")
        {
            for (int at = 12; at + 8 <= wav.Length && BitConverter.ToInt32(wav, at + 4) >= 0; at += 8 + BitConverter.ToInt32(wav, at + 4))
            {
                string chunk = Encoding.ASCII.GetString(wav, at, 4);
                if (chunk == "fmt " && at + 24 <= wav.Length)
                {
                    channels = BitConverter.ToInt16(wav, at + 10);
                    frequency = BitConverter.ToInt32(wav, at + 12);
                    bytesPerSample = BitConverter.ToInt16(wav, at + 22) / 8;
                }
                if (chunk == "data")
                {
                    dataBytes = BitConverter.ToInt32(wav, at + 4);
                    break;
                }
            }
        }
        if (channels <= 0 || frequency <= 0 || bytesPerSample <= 0 || dataBytes < 0)
        {
            onError(url + " is no WAV file");
            yield break;
        }
        onSuccess(AudioClip.Create(Path.GetFileNameWithoutExtension(path), dataBytes / (channels * bytesPerSample), channels, frequency, false));
    }
}
