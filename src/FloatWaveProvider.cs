using System;

namespace 破解会让电脑无限重启;

/// <summary>
/// Presents a float sample provider as a byte stream. The provider must deliver IEEE float, or
/// construction throws.
/// </summary>
internal sealed class FloatWaveProvider : SourceStream2
{
	private readonly SampleProvider2 sampleProvider;

	public FloatWaveProvider(SampleProvider2 dataProvider)
	{
		if (dataProvider.GetWaveFormat().GetEncoding() != FormatTag.IeeeFloat)
		{
			throw new ArgumentException(StringDecryptor.GetString(217908592));
		}
		sampleProvider = dataProvider;
	}

	public int Read(byte[] buffer, int offset, int count)
	{
		// Byte counts and offsets become float counts at 4 bytes each, and the result goes back to
		// bytes. A remainder below 4 bytes is dropped.
		int num = count / 4;
		SampleBuffer sampleBuffer = new SampleBuffer(buffer);
		return sampleProvider.ReadSamples(sampleBuffer.GetFloatBuffer(), offset / 4, num) * 4;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public WaveFormat GetWaveFormat()
	{
		return sampleProvider.GetWaveFormat();
	}
}
