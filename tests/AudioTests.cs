using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace 破解会让电脑无限重启;

public class AudioTests
{
    private static readonly WaveFormat MonoFloat = new WaveFormat(FormatTag.IeeeFloat, 8000, 1, 32);

    private sealed class ArraySource : SampleProvider2
    {
        private readonly float[] data;
        private readonly WaveFormat format;
        private int position;

        public ArraySource(WaveFormat format, params float[] data)
        {
            this.format = format;
            this.data = data;
        }

        public WaveFormat GetWaveFormat() => format;

        public int ReadSamples(float[] buffer, int offset, int count)
        {
            int n = Math.Min(count, data.Length - position);
            for (int i = 0; i < n; i++)
            {
                buffer[offset + i] = data[position++];
            }
            return n;
        }
    }

    private sealed class ByteSource : SourceStream2
    {
        private readonly byte[] data;
        private readonly WaveFormat format;
        private int position;

        public ByteSource(WaveFormat format, byte[] data)
        {
            this.format = format;
            this.data = data;
        }

        public WaveFormat GetWaveFormat() => format;

        public int Read(byte[] buffer, int offset, int count)
        {
            int n = Math.Min(count, data.Length - position);
            Array.Copy(data, position, buffer, offset, n);
            position += n;
            return n;
        }
    }

    private sealed class FixedStream : AudioStream
    {
        public override long GetLength() => 88200;

        public override WaveFormat GetWaveFormat() => new WaveFormat(FormatTag.Pcm, 44100, 2, 16);
    }

    private static byte[] Bytes<T>(T[] values, Func<T, byte[]> convert) => values.SelectMany(convert).ToArray();

    [Fact]
    public void MixerSumsThenKeepsLongerSourceAndZeroFillsWhenEnabled()
    {
        var longer = new ArraySource(MonoFloat, 1, 2, 3, 4, 5, 6);
        var shorter = new ArraySource(MonoFloat, 10, 20);
        var mixer = new SampleMixer(new SampleProvider2[] { longer, shorter });
        var exhausted = new List<SampleProvider2>();
        mixer.AddExhaustedHandler((sender, e) => exhausted.Add(e.GetSource()));
        float[] output = { 9, 9, 9, 9 };

        Assert.Equal(4, mixer.ReadSamples(output, 0, 4));
        Assert.Equal(new float[] { 11, 22, 3, 4 }, output);
        Assert.Equal(new SampleProvider2[] { shorter }, exhausted);

        Assert.Equal(2, mixer.ReadSamples(output, 0, 4));
        Assert.Equal(new float[] { 5, 6 }, output.Take(2));
        Assert.Equal(new SampleProvider2[] { shorter, longer }, exhausted);
        Assert.Empty(mixer.GetSources());
        Assert.Equal(0, mixer.ReadSamples(output, 0, 4));

        mixer.SetEnabled(true);
        output = new float[] { 9, 9, 9, 9, 9 };
        Assert.Equal(3, mixer.ReadSamples(output, 1, 3));
        Assert.Equal(new float[] { 9, 0, 0, 0, 9 }, output);
    }

    [Fact]
    public void MixerReadsPcm16AndFloatByteStreams()
    {
        var mixer = new SampleMixer(MonoFloat);
        mixer.AddSource(new ByteSource(new WaveFormat(FormatTag.Pcm, 8000, 1, 16), Bytes(new short[] { 16384, -32768 }, BitConverter.GetBytes)));
        mixer.AddSource(new ByteSource(MonoFloat, Bytes(new[] { 0.25f, 0.25f }, BitConverter.GetBytes)));
        float[] output = new float[2];

        Assert.Equal(2, mixer.ReadSamples(output, 0, 2));
        Assert.Equal(new[] { 0.75f, -0.75f }, output);
    }

    [Fact]
    public void MixerRejectsMismatchedFormatsAndTooManySources()
    {
        Assert.ThrowsAny<Exception>(() => new SampleMixer(new WaveFormat(FormatTag.Pcm, 8000, 1, 16)));
        Assert.ThrowsAny<Exception>(() => new SampleMixer(new SampleProvider2[0]));
        var mixer = new SampleMixer(MonoFloat);
        Assert.ThrowsAny<Exception>(() => mixer.AddSource(new ArraySource(new WaveFormat(FormatTag.IeeeFloat, 44100, 1, 32))));
        Assert.ThrowsAny<Exception>(() => mixer.AddSource(new ArraySource(new WaveFormat(FormatTag.IeeeFloat, 8000, 2, 32))));
        Assert.Empty(mixer.GetSources());

        mixer.ClearSources();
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
        padded.SetLeadingSamples(2);
        padded.SetDataSamples(3);
        padded.SetReadLimitSamples(4);
        padded.SetTrailingSamples(2);
        float[] output = { 9, 9, 9 };

        Assert.Equal(3, padded.ReadSamples(output, 0, 3));
        Assert.Equal(new float[] { 0, 0, 4 }, output);
        Assert.Equal(3, padded.ReadSamples(output, 0, 3));
        Assert.Equal(new float[] { 5, 6, 7 }, output);
        output = new float[] { 9, 9, 9 };
        Assert.Equal(2, padded.ReadSamples(output, 0, 3));
        Assert.Equal(new float[] { 0, 0, 9 }, output);
        Assert.Equal(0, padded.ReadSamples(output, 0, 3));
    }

    [Fact]
    public void PaddedSettersNeedWholeFramesAndLockAfterFirstRead()
    {
        var padded = new PaddedSampleProvider(new ArraySource(new WaveFormat(FormatTag.IeeeFloat, 8000, 2, 32), 1, 2));
        Assert.ThrowsAny<Exception>(() => padded.SetLeadingSamples(3));
        Assert.ThrowsAny<Exception>(() => padded.SetDataSamples(1));
        Assert.ThrowsAny<Exception>(() => padded.SetReadLimitSamples(5));
        Assert.ThrowsAny<Exception>(() => padded.SetTrailingSamples(7));

        padded.ReadSamples(new float[2], 0, 2);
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

        Assert.Equal(8, provider.Read(buffer, 0, 10));
        Assert.Equal(Bytes(new[] { 0.5f, -1f }, BitConverter.GetBytes), buffer.Take(8));
        Assert.ThrowsAny<Exception>(() => new FloatWaveProvider(new ArraySource(new WaveFormat(FormatTag.Pcm, 8000, 1, 16))));
    }

    [Fact]
    public void FloatSampleReaderCopiesMonoToBothChannels()
    {
        var reader = new FloatSampleReader();
        Assert.True(reader.IsMonoFloat(MonoFloat));
        Assert.False(reader.IsMonoFloat(new WaveFormat(FormatTag.IeeeFloat, 8000, 2, 32)));

        reader.Fill(new ByteSource(MonoFloat, Bytes(new[] { 0.5f, -0.25f }, BitConverter.GetBytes)), 3);
        Assert.True(reader.TryReadMonoAsStereo(out float left, out float right));
        Assert.Equal((0.5f, 0.5f), (left, right));
        Assert.True(reader.TryReadMonoAsStereo(out left, out right));
        Assert.Equal((-0.25f, -0.25f), (left, right));
        Assert.False(reader.TryReadMonoAsStereo(out left, out right));
        Assert.Equal((0f, 0f), (left, right));
    }

    [Fact]
    public void Pcm24ReaderDecodesStereoFramesUntilBytesRunOut()
    {
        var reader = new Pcm24Reader();
        var format = new WaveFormat(FormatTag.Pcm, 8000, 2, 24);
        Assert.True(reader.IsStereo24BitPcm(format));
        Assert.False(reader.IsStereo24BitPcm(new WaveFormat(FormatTag.Pcm, 8000, 2, 16)));

        var stream = new ByteSource(format, new byte[] { 0, 0, 0x80, 0xFF, 0xFF, 0x7F, 0, 0, 0x40, 0, 0, 0 });
        reader.LoadBlock(stream, 2);
        Assert.True(reader.TryReadFrame(out float left, out float right));
        Assert.Equal((-1f, 8388607f / 8388608f), (left, right));
        Assert.True(reader.TryReadFrame(out left, out right));
        Assert.Equal((0.5f, 0f), (left, right));
        Assert.False(reader.TryReadFrame(out _, out _));

        reader.LoadBlock(stream, 2);
        Assert.False(reader.TryReadFrame(out _, out _));
    }

    [Fact]
    public void DurationComesFromLengthAndFormat()
    {
        Assert.Equal(TimeSpan.FromMilliseconds(500), new FixedStream().GetDuration());
    }

    [Fact]
    public void LowPassPassesLowToneAndWeakensHighTone()
    {
        float Peak(float frequency)
        {
            BiquadFilter filter = BiquadFilter.CreateLowPass(8000, 500, 0.7071f);
            float peak = 0;
            for (int n = 0; n < 2000; n++)
            {
                float y = filter.Process((float)Math.Sin(2 * Math.PI * frequency * n / 8000));
                if (n >= 1000)
                {
                    peak = Math.Max(peak, Math.Abs(y));
                }
            }
            return peak;
        }

        Assert.InRange(Peak(100), 0.9f, 1.1f);
        Assert.InRange(Peak(3000), 0f, 0.1f);
    }

    [Fact]
    public void DecibelsRoundTrip()
    {
        Assert.Equal(6.0206, DecibelConverter.ToDecibels(2), 4);
        Assert.Equal(0.3, DecibelConverter.FromDecibels(DecibelConverter.ToDecibels(0.3)), 12);
    }
}
