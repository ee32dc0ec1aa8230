// Stand-in for the outside PCM recording library's recorder: it records the 16-bit samples that
// reach the sound card's input, here the stand-in card's (stubs/SoundCard.cs).
using System.Collections.Generic;

namespace uxd_pcm
{
	public class WavRecorder
	{
		private readonly List<short> _samples = new List<short>();

		public void Start()
		{
			lock (_samples)
			{
				_samples.Clear();
			}
			SoundCard.Recorder = this;
		}

		/// <summary>
		/// Ends the recording and gives what was recorded since Start.
		/// </summary>
		public short[] Stop()
		{
			SoundCard.Recorder = null;
			lock (_samples)
			{
				return _samples.ToArray();
			}
		}

		internal void Hear(short[] samples)
		{
			lock (_samples)
			{
				_samples.AddRange(samples);
			}
		}
	}
}
