using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal static class MixerNativeMethods {
    [DllImport("winmm", EntryPoint = "mixerSetControlDetails")]
    public static extern NativeResult mixerSetControlDetails(nint handle, ref MixerControlDetails details, EntryOptions flags);

    [DllImport("winmm", EntryPoint = "mixerGetControlDetails")]
    public static extern NativeResult mixerGetControlDetails(nint handle, ref MixerControlDetails details, EntryOptions flags);

    /// <summary>
    /// MIXERCONTROLDETAILS_SIGNED: one per channel.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MixerControlDetailsSigned {
        public int Value;
    }

    /// <summary>
    /// MIXERCONTROLDETAILS. The mixer headers pack to 1 byte; MultipleItems shares its slot with
    /// the owner window handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MixerControlDetails {
        public int StructSize;
        public int ControlId;
        public int Channels;
        public nint MultipleItems;
        public int DetailsSize;
        public nint Details;
    }

    /// <summary>
    /// MIXERCONTROLW, holding only the fields read here at their native offsets.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 228)]
    public struct MixerControlStruct {
        [FieldOffset(4)]
        public int ControlId;

        [FieldOffset(180)]
        public Bounds Bounds;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Bounds {
        public int Minimum;
        public int Maximum;
    }
}
