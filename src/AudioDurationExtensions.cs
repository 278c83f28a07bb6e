using System;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal static class AudioDurationExtensions
{
	/// <summary>
	/// Duration is bytes divided by bytes per frame, over the sample rate.
	/// </summary>
	public static TimeSpan GetDuration(this WaveStream stream)
	{
		long length = stream.Length;
		int channels = stream.WaveFormat.Channels;
		// 176400 bytes of 16-bit stereo at 44100 Hz: 176400 / 4 = 44100 frames, which is 1000 ms.
		// A partial frame is dropped.
		return TimeSpan.FromMilliseconds(length / (channels * stream.WaveFormat.BitsPerSample / 8) * 1000d / stream.WaveFormat.SampleRate);
	}
}
