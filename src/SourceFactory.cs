using System;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal static class SourceFactory
{
    /// <summary>
    /// 32-bit IEEE float and 16-bit PCM streams are supported; any other format throws.
    /// </summary>
    public static ISampleProvider Create(IWaveProvider stream)
    {
        WaveFormat format = stream.WaveFormat;
        if (format.Encoding == WaveFormatEncoding.IeeeFloat && format.BitsPerSample == 32)
        {
            return new FloatSource(stream);
        }
        if (format.Encoding == WaveFormatEncoding.Pcm && format.BitsPerSample == 16)
        {
            return new Pcm16Source(stream);
        }
        throw new NotSupportedException();
    }

    private sealed class FloatSource : ISampleProvider
    {
        private readonly IWaveProvider source;

        private byte[] buffer;

        public FloatSource(IWaveProvider source)
        {
            this.source = source;
        }

        public WaveFormat WaveFormat
        {
            get
            {
                return source.WaveFormat;
            }
        }

        public int Read(float[] samples, int offset, int count)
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
    private sealed class Pcm16Source : ISampleProvider
    {
        private readonly IWaveProvider source;

        private readonly WaveFormat waveFormat;

        private byte[] buffer;

        public Pcm16Source(IWaveProvider source)
        {
            this.source = source;
            WaveFormat format = source.WaveFormat;
            waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(format.SampleRate, format.Channels);
        }

        public WaveFormat WaveFormat
        {
            get
            {
                return waveFormat;
            }
        }

        public int Read(float[] samples, int offset, int count)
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
