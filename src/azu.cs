using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// DSFXCompressor: gain, attack, release, threshold, ratio, predelay.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct azu {
    public float pqe;
    public float pqf;
    public float pqg;
    public float pqh;
    public float pqi;
    public float pqj;
}
