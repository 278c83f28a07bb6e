using System;
using System.Collections.Generic;
using System.IO;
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

internal sealed class Pcm24Reader : SampleProvider
{
    private int position;

    private byte[] buffer;

    private int bytesInBuffer;

    public bool IsStereo24BitPcm(WaveFormat format)
    {
        if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 24)
        {
            return false;
        }
        return format.Channels == 2;
    }

    /// <summary>
    /// Each frame is 6 bytes: two channels of 3 bytes each. The stream may return fewer bytes than
    /// requested, and only the bytes returned are read back.
    /// </summary>
    public void LoadBlock(IWaveProvider stream, int frames)
    {
        int bytesNeeded = frames * 6;
        buffer = ArrayUtil.EnsureCapacity(buffer, bytesNeeded);
        bytesInBuffer = stream.Read(buffer, 0, bytesNeeded);
        position = 0;
    }

    public bool TryReadFrame(out float left, out float right)
    {
        if (position + 6 <= bytesInBuffer)
        {
            // The samples are little-endian. The sbyte cast sign-extends the top byte, and
            // dividing by 2^23 maps the value to [-1, 1). For example, 00 00 80 gives -1.0 and FF
            // FF 7F gives about 0.99999988.
            left = ((sbyte)buffer[position + 2] << 16 | (buffer[position + 1] << 8) | buffer[position]) / 8388608f;
            position += 3;
            right = ((sbyte)buffer[position + 2] << 16 | (buffer[position + 1] << 8) | buffer[position]) / 8388608f;
            position += 3;
            return true;
        }
        left = 0f;
        right = 0f;
        return false;
    }
}

internal sealed class NamedElementSelector : ElementFilter
{
    internal string ElementName;

    public NamedElementSelector(string name)
    {
        ElementName = name;
    }

    /// <summary>
    /// A null name yields each input item and then every value the walk reaches. Otherwise only the
    /// values of elements whose name matches are yielded, not the elements themselves.
    /// </summary>
    public override IEnumerable<JsonContainer> SelectElements(JsonContainer root, IEnumerable<JsonContainer> current, NodeContext context)
    {
        foreach (JsonContainer item in current)
        {
            if (ElementName == null)
            {
                yield return item;
            }
            JsonContainer value = item;
            while (true)
            {
                value = ElementFilter.GetNextValue(item, value as ContainerNode, value);
                if (value == null)
                {
                    break;
                }
                ElementNode element = value as ElementNode;
                if (element != null)
                {
                    if (element.GetName() == ElementName)
                    {
                        yield return element.Value;
                    }
                }
                else if (ElementName == null)
                {
                    yield return value;
                }
            }
        }
    }
}

internal struct TextRecord
{
    /// <summary>
    /// Marshalled as a null-terminated ANSI string. The field starts empty rather than null.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string Text;
    public TextRecord()
    {
        Text = string.Empty;
    }
}

internal struct LabelSet
{
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string FirstText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string SecondText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string ThirdText;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
    public string FourthText;
    public LabelSet()
    {
        FirstText = string.Empty;
        SecondText = string.Empty;
        ThirdText = string.Empty;
        FourthText = string.Empty;
    }
}

internal sealed class VersionInfoChunk : BinaryValueBase
{
    private byte major;

    private byte kind;

    private byte revision;

    private byte flags;

    /// <summary>
    /// The payload must be exactly 4 bytes, read as major, kind, revision and flags. WriteTo must
    /// keep that same order.
    /// </summary>
    public VersionInfoChunk(BinaryReader reader, int length)
    {
        if (length != 4)
        {
            throw new FormatException(string.Format(StringDecryptor.GetString(217923275), length));
        }
        major = reader.ReadByte();
        kind = reader.ReadByte();
        revision = reader.ReadByte();
        flags = reader.ReadByte();
    }

    /// <summary>
    /// Each int is truncated to its low 8 bits, so 257 is stored as 1.
    /// </summary>
    public VersionInfoChunk(long position, int majorValue, int kindValue, int revisionValue, int flagsValue)
        : base(ChunkKind.VersionInfo, 4, position)
    {
        major = (byte)majorValue;
        kind = (byte)kindValue;
        revision = (byte)revisionValue;
        flags = (byte)flagsValue;
    }

    /// <summary>
    /// A shallow copy is enough because every field is a byte.
    /// </summary>
    public override MidiEvent CloneEvent()
    {
        return (VersionInfoChunk)MemberwiseClone();
    }

    public int VersionMajor()
    {
        return major;
    }

    public int KindCode()
    {
        return kind;
    }

    public int Revision()
    {
        return revision;
    }

    public int Flags()
    {
        return flags;
    }

    /// <summary>
    /// Kinds 1 to 5 get fixed names. Any other value keeps the formatted fallback, which carries
    /// the number.
    /// </summary>
    public string GetKindName()
    {
        string kindName = string.Format(StringDecryptor.GetString(217921810), kind);
        switch (kind)
        {
        case 1:
            kindName = StringDecryptor.GetString(217921918);
            break;
        case 2:
            kindName = StringDecryptor.GetString(217921910);
            break;
        case 3:
            kindName = StringDecryptor.GetString(217921902);
            break;
        case 4:
            kindName = StringDecryptor.GetString(217921894);
            break;
        case 5:
            kindName = StringDecryptor.GetString(217921885);
            break;
        }
        return string.Format(StringDecryptor.GetString(217921876), major, kindName);
    }

    public override string ToString()
    {
        return string.Format(StringDecryptor.GetString(217921862), base.ToString(), GetKindName(), revision, flags);
    }

    public override void WriteTo(ref long position, BinaryWriter writer)
    {
        base.WriteTo(ref position, writer);
        writer.Write(major);
        writer.Write(kind);
        writer.Write(revision);
        writer.Write(flags);
    }
}
