using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// DSFXCompressor, in its native field order.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct DsFxCompressor {
    public float Gain;
    public float Attack;
    public float Release;
    public float Threshold;
    public float Ratio;
    public float Predelay;
}
