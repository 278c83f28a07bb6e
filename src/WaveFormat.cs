namespace 破解会让电脑无限重启;

internal sealed class WaveFormat
{
    private readonly FormatTag encoding;

    private readonly int sampleRate;

    private readonly int channels;

    private readonly int bitsPerSample;

    public WaveFormat(FormatTag encoding, int sampleRate, int channels, int bitsPerSample)
    {
        this.encoding = encoding;
        this.sampleRate = sampleRate;
        this.channels = channels;
        this.bitsPerSample = bitsPerSample;
    }

    public FormatTag GetEncoding()
    {
        return encoding;
    }

    public int GetChannels()
    {
        return channels;
    }

    public int GetSampleRate()
    {
        return sampleRate;
    }

    public int GetBitsPerSample()
    {
        return bitsPerSample;
    }
}
