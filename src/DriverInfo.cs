using NAudio.Wave.Asio;

namespace 破解会让电脑无限重启;

/// <summary>
/// A snapshot of what a driver reports: name, channel counts, latencies, buffer sizes
/// (min, max, preferred, granularity), sample rate and the input and output channel infos.
/// </summary>
internal struct DriverInfo
{
    public string jdx;

    public int jdy;

    public int jdz;

    public int jea;

    public int jeb;

    public int jec;

    public int jed;

    public int jee;

    public int jef;

    public double jeg;

    public ChannelInfo[] jeh;

    public ChannelInfo[] jei;
}
