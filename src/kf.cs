using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal abstract class kf {
    protected NativeMethods2.asx fbv;
    protected NativeMethods2.asu fbw;
    protected nint fbx;
    protected int fby;
    protected EntryOptions fbz;

    /// <summary>
    /// Fills fbw for fby channels and reads the control's details into a fresh unmanaged
    /// buffer. fbw.nmz points at that buffer while LoadNativeState runs; it is freed afterwards.
    /// </summary>
    protected void fcc() {
        fbw.StructSize = Marshal.SizeOf<NativeMethods2.asu>();
        fbw.ControlId = fbv.ControlId;
        fbw.Channels = fby;
        fbw.DetailsSize = Marshal.SizeOf<NativeMethods2.asr>();
        fbw.nmz = Marshal.AllocHGlobal(fbw.DetailsSize * fby);
        try {
            NativeException.pci(NativeMethods2.GetControlDetails(fbx, ref fbw, fbz), "mixerGetControlDetails");
            LoadNativeState(fbw.nmz);
        } finally {
            Marshal.FreeHGlobal(fbw.nmz);
        }
    }

    protected abstract void LoadNativeState(nint handle);
}
