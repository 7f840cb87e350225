// Stand-in of the phone's microphone: one device that records, in game time, what it hears: the WAV file
// named by the typed command `say FILE.wav` (NextWavFile, heard once from where the recording then is), else silence.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Microphone
	{
		// Set by `say FILE.wav`; heard by the next recording (or the one going on), then cleared.
		public static string NextWavFile;

		static AudioClip clip;
		static bool looping;
		static bool recording;
		static float startTime;

		public static string[] devices { get { return new string[] { "Microphone" }; } }

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			looping = loop;
			recording = true;
			startTime = Time.unscaledTime;
			Hear(0);
			return clip;
		}

		public static void End(string deviceName)
		{
			recording = false;
		}

		public static bool IsRecording(string deviceName)
		{
			return Position() >= 0;
		}

		// The sample the recording has reached; 0 when not recording.
		public static int GetPosition(string deviceName)
		{
			int position = Position();
			if (position < 0)
				return 0;
			Hear(position);
			return position;
		}

		// -1 when not recording; a recording without loop stops at the end of its clip.
		static int Position()
		{
			if (!recording)
				return -1;
			long elapsed = (long)((Time.unscaledTime - startTime) * clip.frequency);
			if (looping)
				return (int)(elapsed % clip.samples);
			if (elapsed >= clip.samples)
			{
				recording = false;
				return -1;
			}
			return (int)elapsed;
		}

		// Writes the pending WAV file into the clip from position on (cut at the clip's end unless it loops).
		static void Hear(int position)
		{
			if (NextWavFile == null)
				return;
			string file = NextWavFile;
			NextWavFile = null;
			float[] sound = ReadWav(file, clip.frequency);
			if (sound == null)
				return;
			if (!looping && sound.Length > clip.samples - position)
				Array.Resize(ref sound, clip.samples - position);
			if (looping && sound.Length > clip.samples)
				Array.Resize(ref sound, clip.samples);
			clip.SetData(sound, position);
			Engine.Print("[microphone] hears " + file + " (" + ((float)sound.Length / clip.frequency).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " s)");
		}

		// The file's sound as mono samples at the given frequency: PCM of 8, 16, 24 or 32 bits, or 32-bit float.
		static float[] ReadWav(string path, int frequency)
		{
			byte[] b;
			try
			{
				b = File.ReadAllBytes(path);
			}
			catch (Exception e)
			{
				Engine.Print("[microphone] cannot read " + path + ": " + e.Message);
				return null;
			}
			int format = 0, channels = 0, rate = 0, bits = 0, dataStart = -1, dataLength = 0;
			if (b.Length >= 12 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF" && Encoding.ASCII.GetString(b, 8, 4) == "WAVE")
			{
				int p = 12;
				while (p + 8 <= b.Length)
				{
					string id = Encoding.ASCII.GetString(b, p, 4);
					int size = BitConverter.ToInt32(b, p + 4);
					int body = p + 8;
					if (id == "fmt " && size >= 16 && body + 16 <= b.Length)
					{
						format = BitConverter.ToUInt16(b, body);
						channels = BitConverter.ToUInt16(b, body + 2);
						rate = BitConverter.ToInt32(b, body + 4);
						bits = BitConverter.ToUInt16(b, body + 14);
						if (format == 0xFFFE && size >= 26 && body + 26 <= b.Length)
							format = BitConverter.ToUInt16(b, body + 24); // the sub-format's first two bytes
					}
					else if (id == "data")
					{
						dataStart = body;
						dataLength = (int)Math.Min((long)(uint)size, b.Length - body);
						break;
					}
					if (size < 0)
						break;
					p = body + size + (size & 1);
				}
			}
			bool isFloat = format == 3 && bits == 32;
			if (dataStart < 0 || channels < 1 || rate < 1 || !(format == 1 || isFloat) || (bits != 8 && bits != 16 && bits != 24 && bits != 32))
			{
				Engine.Print("[microphone] not a PCM WAV file: " + path);
				return null;
			}
			int bytes = bits / 8;
			int frames = dataLength / (bytes * channels);
			float[] mono = new float[frames];
			for (int f = 0; f < frames; f++)
			{
				float sum = 0f;
				for (int c = 0; c < channels; c++)
					sum += Sample(b, dataStart + (f * channels + c) * bytes, bits, isFloat);
				mono[f] = sum / channels;
			}
			if (rate == frequency || frames == 0)
				return mono;
			int length = (int)((long)frames * frequency / rate);
			float[] resampled = new float[length];
			for (int i = 0; i < length; i++)
			{
				double at = (double)i * rate / frequency;
				int k = (int)at;
				float a = mono[k];
				float next = k + 1 < frames ? mono[k + 1] : a;
				resampled[i] = a + (next - a) * (float)(at - k);
			}
			return resampled;
		}

		static float Sample(byte[] b, int at, int bits, bool isFloat)
		{
			switch (bits)
			{
				case 8: return (b[at] - 128) / 128f;
				case 16: return BitConverter.ToInt16(b, at) / 32768f;
				case 24: return (b[at] | (b[at + 1] << 8) | ((sbyte)b[at + 2] << 16)) / 8388608f;
				default: return isFloat ? BitConverter.ToSingle(b, at) : BitConverter.ToInt32(b, at) / 2147483648f;
			}
		}
	}
}
