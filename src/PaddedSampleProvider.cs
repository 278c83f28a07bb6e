/*
 * Wraps an ISampleProvider and plays it in phases, tracked by the phase field. First come
 * leadingSamples of silence, then dataSamples of source audio that are read and thrown away. Then
 * the source is passed through up to readLimitSamples, where 0 means no limit, followed by
 * trailingSamples of silence, after which Read returns 0. All counts are in samples, so a stereo
 * frame counts as two. The sample setters refuse to run once Read has been called, and the
 * duration setters convert through the source's WaveFormat.
 */
using System;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal sealed class PaddedSampleProvider : ISampleProvider
{
    private readonly ISampleProvider source;

    /// <summary>
    /// 0 before the first Read, 1 to 4 for the phases in order, and 5 once everything has been
    /// produced.
    /// </summary>
    private int phase;

    /// <summary>
    /// Samples produced or passed through so far within the current phase. It is reset to 0 at each
    /// phase change.
    /// </summary>
    private int position;

    private int leadingSamples;

    private int dataSamples;

    private int readLimitSamples;

    private int trailingSamples;

    public PaddedSampleProvider(ISampleProvider source)
    {
        this.source = source;
    }

    private int ToSamples(TimeSpan duration)
    {
        double totalSeconds = duration.TotalSeconds;
        // Seconds are truncated to whole frames before multiplying by Channels, so the result is
        // always a whole number of frames. For example, 0.5 s at 44100 Hz stereo gives 22050
        // frames, which is 44100 samples.
        int frames = (int)(totalSeconds * WaveFormat.SampleRate);
        return frames * WaveFormat.Channels;
    }

    private TimeSpan ToDuration(int samples)
    {
        // Integer division by Channels drops any partial frame before the conversion to double.
        double frames = samples / WaveFormat.Channels;
        return TimeSpan.FromSeconds(frames / WaveFormat.SampleRate);
    }

    public int GetLeadingSamples()
    {
        return leadingSamples;
    }

    public void SetLeadingSamples(int samples)
    {
        if (phase != 0)
        {
            throw new InvalidOperationException(StringDecryptor.GetString(217913546));
        }

        if (samples % WaveFormat.Channels != 0)
        {
            throw new ArgumentException(StringDecryptor.GetString(217914136));
        }

        leadingSamples = samples;
    }

    public TimeSpan GetLeadingDuration()
    {
        return ToDuration(leadingSamples);
    }

    public void SetLeadingDuration(TimeSpan value)
    {
        leadingSamples = ToSamples(value);
    }

    public int GetDataSamples()
    {
        return dataSamples;
    }

    public void SetDataSamples(int samples)
    {
        if (phase != 0)
        {
            throw new InvalidOperationException(StringDecryptor.GetString(217914201));
        }

        if (samples % WaveFormat.Channels != 0)
        {
            throw new ArgumentException(StringDecryptor.GetString(217914278));
        }

        dataSamples = samples;
    }

    public TimeSpan GetDataDuration()
    {
        return ToDuration(dataSamples);
    }

    public void SetDataDuration(TimeSpan value)
    {
        dataSamples = ToSamples(value);
    }

    public int GetReadLimitSamples()
    {
        return readLimitSamples;
    }

    public void SetReadLimitSamples(int samples)
    {
        if (phase != 0)
        {
            throw new InvalidOperationException(StringDecryptor.GetString(217914342));
        }

        if (samples % WaveFormat.Channels != 0)
        {
            throw new ArgumentException(StringDecryptor.GetString(217913911));
        }

        readLimitSamples = samples;
    }

    public TimeSpan GetReadLimitDuration()
    {
        return ToDuration(readLimitSamples);
    }

    public void SetReadLimitDuration(TimeSpan value)
    {
        readLimitSamples = ToSamples(value);
    }

    public int GetTrailingSamples()
    {
        return trailingSamples;
    }

    public void SetTrailingSamples(int samples)
    {
        if (phase != 0)
        {
            throw new InvalidOperationException(StringDecryptor.GetString(217913979));
        }

        if (samples % WaveFormat.Channels != 0)
        {
            throw new ArgumentException(StringDecryptor.GetString(217913929));
        }

        trailingSamples = samples;
    }

    public TimeSpan GetTrailingDuration()
    {
        return ToDuration(trailingSamples);
    }

    public void SetTrailingDuration(TimeSpan value)
    {
        trailingSamples = ToSamples(value);
    }

    public WaveFormat WaveFormat
    {
        get
        {
            return source.WaveFormat;
        }
    }

    public int Read(float[] buffer, int offset, int count)
    {
        int samplesWritten = 0;
        if (phase == 0)
        {
            // Leaving phase 0 here is what makes the sample setters throw from now on.
            phase++;
        }

        if (phase == 1)
        {
            // With leadingSamples 0, nothing is written and the phase advances at once. One call
            // can finish several phases: with 4 leading samples and count 10, four zeros are
            // written and the remaining 6 slots go to the later phases.
            int silence = Math.Min(count, GetLeadingSamples() - position);
            for (int i = 0; i < silence; i++)
            {
                buffer[offset + i] = 0f;
            }

            position += silence;
            samplesWritten += silence;
            if (position >= GetLeadingSamples())
            {
                phase++;
                position = 0;
            }
        }

        if (phase == 2)
        {
            if (GetDataSamples() > 0)
            {
                // Each source read covers one second of audio: at 48000 Hz stereo the scratch
                // array holds 96000 samples. The whole skip happens inside this one call, and a
                // source that ends early just stops the loop.
                float[] discard = new float[WaveFormat.SampleRate * WaveFormat.Channels];
                int skipped = 0;
                while (skipped < GetDataSamples())
                {
                    int toSkip = Math.Min(GetDataSamples() - skipped, discard.Length);
                    int read = source.Read(discard, 0, toSkip);
                    if (read == 0)
                    {
                        break;
                    }

                    skipped += read;
                }
            }

            phase++;
            position = 0;
        }

        if (phase == 3)
        {
            // Fills whatever room the earlier phases left in this call.
            int toRead = count - samplesWritten;
            if (readLimitSamples != 0)
            {
                toRead = Math.Min(toRead, readLimitSamples - position);
            }

            int read = source.Read(buffer, offset + samplesWritten, toRead);
            position += read;
            samplesWritten += read;
            // A short read means the source ran out. When toRead is 0 because the buffer is
            // already full, a read of 0 is not short, so the phase stays for the next call.
            if (read < toRead || readLimitSamples > 0 && position >= readLimitSamples)
            {
                phase++;
                position = 0;
            }
        }

        if (phase == 4)
        {
            // Once the trailing samples are done, phase becomes 5, and every later call writes
            // nothing and returns 0.
            int silence = Math.Min(count - samplesWritten, GetTrailingSamples() - position);
            for (int i = 0; i < silence; i++)
            {
                buffer[offset + samplesWritten + i] = 0f;
            }

            position += silence;
            samplesWritten += silence;
            if (position >= GetTrailingSamples())
            {
                phase++;
                position = 0;
            }
        }

        return samplesWritten;
    }
}
