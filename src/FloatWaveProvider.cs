/*
 * Presents an IEEE-float sample provider as a byte-oriented wave provider. Byte offsets and counts
 * are divided by 4 to get float positions, and the float count returned is multiplied back to
 * bytes. For example, a 1024-byte read asks for 256 floats.
 */
using System;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal sealed class FloatWaveProvider : IWaveProvider
{
	private readonly ISampleProvider sampleProvider;

	public FloatWaveProvider(ISampleProvider dataProvider)
	{
		// Only IEEE float sources are accepted, because Read treats every 4 bytes as one float.
		if (dataProvider.WaveFormat.Encoding != WaveFormatEncoding.IeeeFloat)
		{
			throw new ArgumentException(StringDecryptor.GetString(217908592));
		}
		sampleProvider = dataProvider;
	}

	public int Read(byte[] buffer, int offset, int count)
	{
		int sampleCount = count / 4;
		SampleBuffer sampleBuffer = new SampleBuffer(buffer);
		return sampleProvider.Read(sampleBuffer.GetFloatBuffer(), offset / 4, sampleCount) * 4;
	}

	public WaveFormat WaveFormat
	{
		get
		{
			return sampleProvider.WaveFormat;
		}
	}
}
