// Stand-in for a sound card, where the machine shows none: one output and one input, joined by a
// loopback cable, so what the output plays the input records. stubs/winapi.c reports the card's
// WINMM count and caps; this file carries the sound. With the cable unplugged (Cable = false) the
// input hears silence, so a test can make a recording check fail.
using System.Threading;

internal static class SoundCard
{
	public static volatile bool Cable = true;

	/// <summary>
	/// The recorder listening on the input, if one is recording.
	/// </summary>
	public static volatile uxd_pcm.WavRecorder Recorder;

	/// <summary>
	/// Plays 16-bit samples, interleaved over the channels, at rate samples a second: it takes
	/// their time, and the input hears them through the cable.
	/// </summary>
	public static void Play(short[] samples, int channels, int rate)
	{
		uxd_pcm.WavRecorder recorder = Recorder;
		if (recorder != null)
		{
			recorder.Hear(Cable ? samples : new short[samples.Length]);
		}
		Thread.Sleep(samples.Length * 1000 / (channels * rate));
	}
}
