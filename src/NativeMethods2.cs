using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal static class NativeMethods2 {
    [DllImport("winmm", EntryPoint = "mixerSetControlDetails")]
    public static extern NativeResult nlk(nint handle, ref asu details, EntryOptions flags);

    [DllImport("winmm", EntryPoint = "mixerGetControlDetails")]
    public static extern NativeResult GetControlDetails(nint handle, ref asu details, EntryOptions flags);

    /// <summary>
    /// MIXERCONTROLDETAILS_SIGNED: one per channel.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct asr {
        public int nly;
    }

    /// <summary>
    /// MIXERCONTROLDETAILS. The mixer headers pack to 1 byte; MultipleItems shares its slot with
    /// the owner window handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct asu {
        public int StructSize;
        public int ControlId;
        public int Channels;
        public nint MultipleItems;
        public int DetailsSize;
        public nint nmz;
    }

    /// <summary>
    /// MIXERCONTROLW, holding only the fields read here at their native offsets.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 228)]
    public struct asx {
        [FieldOffset(4)]
        public int ControlId;

        [FieldOffset(180)]
        public Bounds nno;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Bounds {
        public int nll;
        public int nlm;
    }
}
