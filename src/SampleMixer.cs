using System;
using System.Collections.Generic;
using System.Threading;
using NAudio.Wave;
using 破解会让电脑无限重启;

internal sealed class SampleMixer : ISampleProvider
{
    private readonly List<ISampleProvider> sources;

    private float[] buffer;

    private bool enabled;

    private EventHandler<SourceEventArgs> sourceExhausted;

    private WaveFormat waveFormat;

    /// <summary>
    /// Only IEEE float formats are accepted, because the mix is done by plain float addition.
    /// </summary>
    public SampleMixer(WaveFormat format)
    {
        if (format.Encoding != WaveFormatEncoding.IeeeFloat)
        {
            throw new ArgumentException(StringDecryptor.GetString(217913407));
        }
        sources = new List<ISampleProvider>();
        SetWaveFormat(format);
    }

    /// <summary>
    /// The format comes from the first provider, and every later one must match its rate and
    /// channel count. An empty sequence is rejected.
    /// </summary>
    public SampleMixer(IEnumerable<ISampleProvider> providers)
    {
        sources = new List<ISampleProvider>();
        foreach (ISampleProvider provider in providers)
        {
            AddSource(provider);
        }
        if (sources.Count == 0)
        {
            throw new ArgumentException(StringDecryptor.GetString(217913364));
        }
    }

    public IEnumerable<ISampleProvider> GetSources()
    {
        return sources;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public void AddSource(IWaveProvider stream)
    {
        AddSource(SourceFactory.Create(stream));
    }

    /// <summary>
    /// At most 1024 sources are held. The first source added to a mixer that has no format sets
    /// that format.
    /// </summary>
    public void AddSource(ISampleProvider source)
    {
        if (WaveFormat == null)
        {
            SetWaveFormat(source.WaveFormat);
        }
        else if (WaveFormat.SampleRate != source.WaveFormat.SampleRate || WaveFormat.Channels != source.WaveFormat.Channels)
        {
            throw new ArgumentException(StringDecryptor.GetString(217913534));
        }
        lock (sources)
        {
            if (sources.Count >= 1024)
            {
                throw new InvalidOperationException(StringDecryptor.GetString(217913434));
            }
            sources.Add(source);
        }
    }

    /// <summary>
    /// Delegates are immutable, so the combined list is swapped in with CompareExchange. The swap
    /// is retried if another thread changed the field between the read and the swap.
    /// </summary>
    public void AddExhaustedHandler(EventHandler<SourceEventArgs> handler)
    {
        EventHandler<SourceEventArgs> current = sourceExhausted;
        EventHandler<SourceEventArgs> previous;
        do
        {
            previous = current;
            EventHandler<SourceEventArgs> combined = (EventHandler<SourceEventArgs>)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref sourceExhausted, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveExhaustedHandler(EventHandler<SourceEventArgs> handler)
    {
        EventHandler<SourceEventArgs> current = sourceExhausted;
        EventHandler<SourceEventArgs> previous;
        do
        {
            previous = current;
            EventHandler<SourceEventArgs> remaining = (EventHandler<SourceEventArgs>)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref sourceExhausted, remaining, previous);
        }
        while (current != previous);
    }

    public void RemoveSource(ISampleProvider source)
    {
        lock (sources)
        {
            sources.Remove(source);
        }
    }

    public void ClearSources()
    {
        lock (sources)
        {
            sources.Clear();
        }
    }

    public WaveFormat WaveFormat
    {
        get
        {
            return waveFormat;
        }
    }

    private void SetWaveFormat(WaveFormat format)
    {
        waveFormat = format;
    }

    /// <summary>
    /// Sources are visited from last to first so that RemoveAt on an exhausted source never shifts
    /// an entry that has not been read yet in this pass.
    /// </summary>
    public int Read(float[] samples, int offset, int count)
    {
        int outputSamples = 0;
        buffer = ArrayUtil.EnsureCapacity(buffer, count);
        lock (sources)
        {
            for (int index = sources.Count - 1; index >= 0; index--)
            {
                ISampleProvider source = sources[index];
                int samplesRead = source.Read(buffer, 0, count);
                int outIndex = offset;
                // The first source to reach a given position overwrites the caller's stale data,
                // and later sources add onto it. For example, if one source returns 100 of 256
                // samples and another returns 256, then positions 0 to 99 hold the sum and 100 to
                // 255 hold only the second source.
                for (int n = 0; n < samplesRead; n++)
                {
                    if (n >= outputSamples)
                    {
                        samples[outIndex++] = buffer[n];
                    }
                    else
                    {
                        samples[outIndex++] += buffer[n];
                    }
                }
                outputSamples = Math.Max(samplesRead, outputSamples);
                // A short read counts as exhaustion. Handlers run inside the lock, before the
                // source is dropped from the list.
                if (samplesRead < count)
                {
                    EventHandler<SourceEventArgs> handler = sourceExhausted;
                    if (handler != null)
                    {
                        handler(this, new SourceEventArgs(source));
                    }
                    sources.RemoveAt(index);
                }
            }
        }
        // When enabled, the output is zero-padded so the caller always gets count samples, even
        // after every source is gone. When disabled, the return is the longest read, which becomes
        // 0 once the list is empty.
        if (IsEnabled() && outputSamples < count)
        {
            int outPos = offset + outputSamples;
            while (outPos < offset + count)
            {
                samples[outPos++] = 0f;
            }
            outputSamples = count;
        }
        return outputSamples;
    }
}
