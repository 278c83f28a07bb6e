using System;

namespace 破解会让电脑无限重启;

internal static class SourceFactory
{
    /// <summary>
    /// 32-bit IEEE float and 16-bit PCM streams are supported; any other format throws.
    /// </summary>
    public static SampleProvider2 Create(SourceStream2 stream)
    {
        WaveFormat format = stream.GetWaveFormat();
        if (format.GetEncoding() == FormatTag.IeeeFloat && format.GetBitsPerSample() == 32)
        {
            return new FloatSource(stream);
        }
        if (format.GetEncoding() == FormatTag.Pcm && format.GetBitsPerSample() == 16)
        {
            return new Pcm16Source(stream);
        }
        throw new NotSupportedException();
    }

    private sealed class FloatSource : SampleProvider2
    {
        private readonly SourceStream2 source;

        private byte[] buffer;

        public FloatSource(SourceStream2 source)
        {
            this.source = source;
        }

        public WaveFormat GetWaveFormat()
        {
            return source.GetWaveFormat();
        }

        public int ReadSamples(float[] samples, int offset, int count)
        {
            int bytesNeeded = count * 4;
            buffer = ArrayUtil.EnsureCapacity(buffer, bytesNeeded);
            int bytesRead = source.Read(buffer, 0, bytesNeeded);
            int samplesRead = bytesRead / 4;
            Buffer.BlockCopy(buffer, 0, samples, offset * 4, samplesRead * 4);
            return samplesRead;
        }
    }

    /// <summary>
    /// Each little-endian 16-bit sample is divided by 32768, so the result lies in [-1, 1).
    /// </summary>
    private sealed class Pcm16Source : SampleProvider2
    {
        private readonly SourceStream2 source;

        private readonly WaveFormat waveFormat;

        private byte[] buffer;

        public Pcm16Source(SourceStream2 source)
        {
            this.source = source;
            WaveFormat format = source.GetWaveFormat();
            waveFormat = new WaveFormat(FormatTag.IeeeFloat, format.GetSampleRate(), format.GetChannels(), 32);
        }

        public WaveFormat GetWaveFormat()
        {
            return waveFormat;
        }

        public int ReadSamples(float[] samples, int offset, int count)
        {
            int bytesNeeded = count * 2;
            buffer = ArrayUtil.EnsureCapacity(buffer, bytesNeeded);
            int bytesRead = source.Read(buffer, 0, bytesNeeded);
            int samplesRead = bytesRead / 2;
            for (int n = 0; n < samplesRead; n++)
            {
                samples[offset + n] = BitConverter.ToInt16(buffer, n * 2) / 32768f;
            }
            return samplesRead;
        }
    }
}
