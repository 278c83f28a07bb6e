/*
 * Reads one frame of 32-bit float samples from a wave source and hands them out one at a time,
 * copying each to both the left and right outputs. Call Fill first: TryReadMonoAsStereo only draws
 * from what the last Fill read. IsMonoFloat tells whether a format has a single IEEE float
 * channel.
 */
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal sealed class FloatSampleReader : SampleProvider
{
	private int position;

	private byte[] buffer;

	private SampleBuffer sampleBuffer;

	private int samplesAvailable;

	public bool IsMonoFloat(WaveFormat format)
	{
		if (format.Encoding != WaveFormatEncoding.IeeeFloat)
		{
			return false;
		}
		return format.Channels == 1;
	}

	public void Fill(IWaveProvider wave, int numberOfChannels)
	{
		int bytesNeeded = numberOfChannels * 4;
		buffer = ArrayUtil.EnsureCapacity(buffer, bytesNeeded);
		sampleBuffer = new SampleBuffer(buffer);
		// Bytes read are divided by 4 to count whole floats, so a short read of 6 bytes yields 1
		// sample and the trailing 2 bytes are ignored.
		samplesAvailable = wave.Read(buffer, 0, bytesNeeded) / 4;
		position = 0;
	}

	public bool TryReadMonoAsStereo(out float left, out float right)
	{
		if (position < samplesAvailable)
		{
			float[] samples = sampleBuffer.GetFloatBuffer();
			left = samples[position++];
			right = left;
			return true;
		}
		left = 0f;
		right = 0f;
		return false;
	}
}
