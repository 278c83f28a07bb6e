using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal abstract class MixerControl {
    protected MixerNativeMethods.MixerControlStruct control;
    protected MixerNativeMethods.MixerControlDetails details;
    protected nint mixerHandle;
    protected int channelCount;
    protected EntryOptions flags;

    /// <summary>
    /// Fills details for channelCount channels and reads the control's details into a fresh
    /// unmanaged buffer. details.Details points at that buffer while LoadNativeState runs; it is
    /// freed afterwards.
    /// </summary>
    protected void GetControlDetails() {
        details.StructSize = Marshal.SizeOf<MixerNativeMethods.MixerControlDetails>();
        details.ControlId = control.ControlId;
        details.Channels = channelCount;
        details.DetailsSize = Marshal.SizeOf<MixerNativeMethods.MixerControlDetailsSigned>();
        details.Details = Marshal.AllocHGlobal(details.DetailsSize * channelCount);
        try {
            NativeException.ThrowOnError(MixerNativeMethods.mixerGetControlDetails(mixerHandle, ref details, flags), "mixerGetControlDetails");
            LoadNativeState(details.Details);
        } finally {
            Marshal.FreeHGlobal(details.Details);
        }
    }

    protected abstract void LoadNativeState(nint handle);
}
