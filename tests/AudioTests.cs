using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.Wave;
using Xunit;

namespace 破解会让电脑无限重启;

public class AudioTests
{
    private static readonly WaveFormat MonoFloat = WaveFormat.CreateIeeeFloatWaveFormat(8000, 1);

    private sealed class ArraySource : ISampleProvider
    {
        private readonly float[] data;
        private readonly WaveFormat format;
        private int position;

        public ArraySource(WaveFormat format, params float[] data)
        {
            this.format = format;
            this.data = data;
        }

        public WaveFormat WaveFormat => format;

        /// <summary>
        /// Returns fewer samples than asked once the data runs out, and 0 after that.
        /// </summary>
        public int Read(float[] buffer, int offset, int count)
        {
            int n = Math.Min(count, data.Length - position);
            for (int i = 0; i < n; i++)
            {
                buffer[offset + i] = data[position++];
            }
            return n;
        }
    }

    private sealed class ByteSource : IWaveProvider
    {
        private readonly byte[] data;
        private readonly WaveFormat format;
        private int position;

        public ByteSource(WaveFormat format, byte[] data)
        {
            this.format = format;
            this.data = data;
        }

        public WaveFormat WaveFormat => format;

        public int Read(byte[] buffer, int offset, int count)
        {
            int n = Math.Min(count, data.Length - position);
            Array.Copy(data, position, buffer, offset, n);
            position += n;
            return n;
        }
    }

    /// <summary>
    /// Concatenates each value's bytes in array order.
    /// </summary>
    private static byte[] Bytes<T>(T[] values, Func<T, byte[]> convert) => values.SelectMany(convert).ToArray();

    [Fact]
    public void MixerSumsThenKeepsLongerSourceAndZeroFillsWhenEnabled()
    {
        var longer = new ArraySource(MonoFloat, 1, 2, 3, 4, 5, 6);
        var shorter = new ArraySource(MonoFloat, 10, 20);
        var mixer = new SampleMixer(new ISampleProvider[] { longer, shorter });
        var exhausted = new List<ISampleProvider>();
        mixer.AddExhaustedHandler((sender, e) => exhausted.Add(e.GetSource()));
        float[] output = { 9, 9, 9, 9 };

        // The first read sums 1+10 and 2+20. The shorter source then runs dry, and the longer one
        // alone gives 3 and 4.
        Assert.Equal(4, mixer.Read(output, 0, 4));
        Assert.Equal(new float[] { 11, 22, 3, 4 }, output);
        // The shorter source is reported in the same read that drains it.
        Assert.Equal(new ISampleProvider[] { shorter }, exhausted);

        // Before SetEnabled(true), the count is what the sources gave, not what was asked.
        Assert.Equal(2, mixer.Read(output, 0, 4));
        Assert.Equal(new float[] { 5, 6 }, output.Take(2));
        Assert.Equal(new ISampleProvider[] { shorter, longer }, exhausted);
        // Drained sources are removed from the mixer.
        Assert.Empty(mixer.GetSources());
        Assert.Equal(0, mixer.Read(output, 0, 4));

        // Once enabled with no sources left, a read returns the full count as zeros.
        mixer.SetEnabled(true);
        output = new float[] { 9, 9, 9, 9, 9 };
        // With offset 1 and count 3, only indexes 1 to 3 are zeroed; 0 and 4 keep 9.
        Assert.Equal(3, mixer.Read(output, 1, 3));
        Assert.Equal(new float[] { 9, 0, 0, 0, 9 }, output);
    }

    [Fact]
    public void MixerReadsPcm16AndFloatByteStreams()
    {
        var mixer = new SampleMixer(MonoFloat);
        // 16-bit PCM scales by 1/32768, so 16384 becomes 0.5 and -32768 becomes -1. Adding 0.25
        // gives 0.75 and -0.75.
        mixer.AddSource(new ByteSource(new WaveFormat(8000, 16, 1), Bytes(new short[] { 16384, -32768 }, BitConverter.GetBytes)));
        mixer.AddSource(new ByteSource(MonoFloat, Bytes(new[] { 0.25f, 0.25f }, BitConverter.GetBytes)));
        float[] output = new float[2];

        Assert.Equal(2, mixer.Read(output, 0, 2));
        Assert.Equal(new[] { 0.75f, -0.75f }, output);
    }

    [Fact]
    public void MixerRejectsMismatchedFormatsAndTooManySources()
    {
        // The mixer's own format must be IEEE float.
        Assert.ThrowsAny<Exception>(() => new SampleMixer(new WaveFormat(8000, 16, 1)));
        // An empty source list is rejected.
        Assert.ThrowsAny<Exception>(() => new SampleMixer(new ISampleProvider[0]));
        var mixer = new SampleMixer(MonoFloat);
        // Sources must match the mixer's rate and channel count, and rejected ones are not added.
        Assert.ThrowsAny<Exception>(() => mixer.AddSource(new ArraySource(WaveFormat.CreateIeeeFloatWaveFormat(44100, 1))));
        Assert.ThrowsAny<Exception>(() => mixer.AddSource(new ArraySource(WaveFormat.CreateIeeeFloatWaveFormat(8000, 2))));
        Assert.Empty(mixer.GetSources());

        mixer.ClearSources();
        // The limit is 1024 sources; the 1025th throws and the count stays 1024.
        for (int i = 0; i < 1024; i++)
        {
            mixer.AddSource(new ArraySource(MonoFloat));
        }
        Assert.ThrowsAny<Exception>(() => mixer.AddSource(new ArraySource(MonoFloat)));
        Assert.Equal(1024, mixer.GetSources().Count());
    }

    [Fact]
    public void PaddedProviderRunsLeadingSkipLimitAndTrailingPhases()
    {
        var padded = new PaddedSampleProvider(new ArraySource(MonoFloat, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10));
        // Phases: 2 leading zeros, skip 3 source samples (1 to 3), pass 4 (4 to 7), then 2
        // trailing zeros. That makes 8 samples over three reads.
        padded.SetLeadingSamples(2);
        padded.SetDataSamples(3);
        padded.SetReadLimitSamples(4);
        padded.SetTrailingSamples(2);
        float[] output = { 9, 9, 9 };

        Assert.Equal(3, padded.Read(output, 0, 3));
        Assert.Equal(new float[] { 0, 0, 4 }, output);
        Assert.Equal(3, padded.Read(output, 0, 3));
        Assert.Equal(new float[] { 5, 6, 7 }, output);
        output = new float[] { 9, 9, 9 };
        Assert.Equal(2, padded.Read(output, 0, 3));
        // Only the 2 trailing zeros are left, so index 2 keeps 9.
        Assert.Equal(new float[] { 0, 0, 9 }, output);
        Assert.Equal(0, padded.Read(output, 0, 3));
    }

    [Fact]
    public void PaddedSettersNeedWholeFramesAndLockAfterFirstRead()
    {
        // With 2 channels every count must be a whole number of frames, so odd counts throw.
        var padded = new PaddedSampleProvider(new ArraySource(WaveFormat.CreateIeeeFloatWaveFormat(8000, 2), 1, 2));
        Assert.ThrowsAny<Exception>(() => padded.SetLeadingSamples(3));
        Assert.ThrowsAny<Exception>(() => padded.SetDataSamples(1));
        Assert.ThrowsAny<Exception>(() => padded.SetReadLimitSamples(5));
        Assert.ThrowsAny<Exception>(() => padded.SetTrailingSamples(7));

        // After the first read every setter throws, even with a valid even count.
        padded.Read(new float[2], 0, 2);
        Assert.ThrowsAny<Exception>(() => padded.SetLeadingSamples(2));
        Assert.ThrowsAny<Exception>(() => padded.SetDataSamples(2));
        Assert.ThrowsAny<Exception>(() => padded.SetReadLimitSamples(2));
        Assert.ThrowsAny<Exception>(() => padded.SetTrailingSamples(2));
    }

    [Fact]
    public void FloatWaveProviderWritesFloatBytesAndNeedsFloatSource()
    {
        var provider = new FloatWaveProvider(new ArraySource(MonoFloat, 0.5f, -1f));
        byte[] buffer = new byte[10];

        // Two floats are 8 bytes; bytes 8 and 9 of the buffer are left alone.
        Assert.Equal(8, provider.Read(buffer, 0, 10));
        Assert.Equal(Bytes(new[] { 0.5f, -1f }, BitConverter.GetBytes), buffer.Take(8));
        // The source has to be IEEE float.
        Assert.ThrowsAny<Exception>(() => new FloatWaveProvider(new ArraySource(new WaveFormat(8000, 16, 1))));
    }

    [Fact]
    public void FloatSampleReaderCopiesMonoToBothChannels()
    {
        var reader = new FloatSampleReader();
        Assert.True(reader.IsMonoFloat(MonoFloat));
        Assert.False(reader.IsMonoFloat(WaveFormat.CreateIeeeFloatWaveFormat(8000, 2)));

        // Asks for 3 samples, but the stream holds only 2.
        reader.Fill(new ByteSource(MonoFloat, Bytes(new[] { 0.5f, -0.25f }, BitConverter.GetBytes)), 3);
        Assert.True(reader.TryReadMonoAsStereo(out float left, out float right));
        Assert.Equal((0.5f, 0.5f), (left, right));
        Assert.True(reader.TryReadMonoAsStereo(out left, out right));
        Assert.Equal((-0.25f, -0.25f), (left, right));
        // Once empty, it returns false and outputs zeros.
        Assert.False(reader.TryReadMonoAsStereo(out left, out right));
        Assert.Equal((0f, 0f), (left, right));
    }

    [Fact]
    public void Pcm24ReaderDecodesStereoFramesUntilBytesRunOut()
    {
        var reader = new Pcm24Reader();
        var format = new WaveFormat(8000, 24, 2);
        Assert.True(reader.IsStereo24BitPcm(format));
        Assert.False(reader.IsStereo24BitPcm(new WaveFormat(8000, 16, 2)));

        // Little-endian 24-bit samples are scaled by 1/8388608: 0x800000 gives -1, 0x7FFFFF gives
        // 8388607/8388608, and 0x400000 gives 0.5.
        var stream = new ByteSource(format, new byte[] { 0, 0, 0x80, 0xFF, 0xFF, 0x7F, 0, 0, 0x40, 0, 0, 0 });
        reader.LoadBlock(stream, 2);
        Assert.True(reader.TryReadFrame(out float left, out float right));
        Assert.Equal((-1f, 8388607f / 8388608f), (left, right));
        Assert.True(reader.TryReadFrame(out left, out right));
        Assert.Equal((0.5f, 0f), (left, right));
        Assert.False(reader.TryReadFrame(out _, out _));

        // The stream is used up, so the second load yields no frames.
        reader.LoadBlock(stream, 2);
        Assert.False(reader.TryReadFrame(out _, out _));
    }

    [Fact]
    public void DurationComesFromLengthAndFormat()
    {
        // 44100 Hz × 2 bytes × 2 channels = 176400 bytes/s, so 88200 bytes last 0.5 s.
        Assert.Equal(TimeSpan.FromMilliseconds(500), new RawSourceWaveStream(new byte[88200], 0, 88200, new WaveFormat(44100, 16, 2)).GetDuration());
    }

    [Fact]
    public void LowPassPassesLowToneAndWeakensHighTone()
    {
        float Peak(float frequency)
        {
            // Cutoff 500 Hz at an 8 kHz sample rate, Q 0.7071.
            BiquadFilter filter = BiquadFilter.CreateLowPass(8000, 500, 0.7071f);
            float peak = 0;
            for (int n = 0; n < 2000; n++)
            {
                float y = filter.Process((float)Math.Sin(2 * Math.PI * frequency * n / 8000));
                // The first 1000 samples are skipped so the filter's start-up transient doesn't
                // set the peak.
                if (n >= 1000)
                {
                    peak = Math.Max(peak, Math.Abs(y));
                }
            }
            return peak;
        }

        // 100 Hz is well below the cutoff and passes near unity; 3000 Hz drops below 0.1.
        Assert.InRange(Peak(100), 0.9f, 1.1f);
        Assert.InRange(Peak(3000), 0f, 0.1f);
    }

    [Fact]
    public void DecibelsRoundTrip()
    {
        // 20 × log10(2) ≈ 6.0206 dB, compared to 4 decimal places.
        Assert.Equal(6.0206, DecibelConverter.ToDecibels(2), 4);
        Assert.Equal(0.3, DecibelConverter.FromDecibels(DecibelConverter.ToDecibels(0.3)), 12);
    }
}
