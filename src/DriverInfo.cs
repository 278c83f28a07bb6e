using NAudio.Wave.Asio;

namespace 破解会让电脑无限重启;

/// <summary>
/// A snapshot of what a driver reports.
/// </summary>
internal struct DriverInfo
{
    /// <summary>
    /// A struct, so a copy shares the two ChannelInfo arrays, not their elements.
    /// </summary>
    public string DriverName;

    public int InputChannelCount;

    public int OutputChannelCount;

    public int InputLatency;

    public int OutputLatency;

    public int BufferMinSize;

    public int BufferMaxSize;

    public int BufferPreferredSize;

    public int BufferGranularity;

    public double SampleRate;

    public ChannelInfo[] InputChannelInfos;

    public ChannelInfo[] OutputChannelInfos;
}
