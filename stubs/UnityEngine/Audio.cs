// Stand-in for Unity's audio: no sound is output. A source "plays" for its clip's length in game time;
// a clip keeps its samples (the microphone stand-in fills them).
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		float[] data = new float[0];

		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.samples = lengthSamples;
			clip.channels = channels;
			clip.frequency = frequency;
			clip.data = new float[lengthSamples * channels];
			return clip;
		}

		// Reads data.Length values (channels interleaved) from sample offsetSamples, wrapping to the start.
		public bool GetData(float[] data, int offsetSamples)
		{
			if (this.data.Length == 0)
				return false;
			int start = offsetSamples * channels;
			for (int i = 0; i < data.Length; i++)
				data[i] = this.data[(start + i) % this.data.Length];
			return true;
		}

		// Writes data.Length values (channels interleaved) from sample offsetSamples, wrapping to the start.
		public bool SetData(float[] data, int offsetSamples)
		{
			if (this.data.Length == 0)
				return false;
			int start = offsetSamples * channels;
			for (int i = 0; i < data.Length; i++)
				this.data[(start + i) % this.data.Length] = data[i];
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		float startTime;
		int startFrame;

		// A blank clip of length 0 until the scene gives one, so clip.length can be read.
		public AudioClip clip { get; set; } = new AudioClip();
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }

		public void Play()
		{
			playing = true;
			startTime = Time.time;
			startFrame = Time.frameCount;
		}

		public void Stop()
		{
			playing = false;
		}

		public void Pause()
		{
			playing = false;
		}

		// A copy made by Instantiate is not playing.
		internal override void ResetState()
		{
			base.ResetState();
			playing = false;
		}

		// True in the frame of Play, then until the clip's length has passed in game time (always, when looping).
		public bool isPlaying
		{
			get
			{
				if (!playing)
					return false;
				if (loop || Time.frameCount == startFrame)
					return true;
				float length = clip == null ? 0f : clip.length;
				return Time.time - startTime < length;
			}
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;

		// Nothing is heard: the spectrum is silence.
		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			Array.Clear(samples, 0, samples.Length);
		}
	}
}
