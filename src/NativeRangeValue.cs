namespace 破解会让电脑无限重启;

internal sealed class NativeRangeValue : MixerControl {
    private MixerNativeMethods.MixerControlDetailsSigned state;

    internal NativeRangeValue(MixerNativeMethods.MixerControlStruct control, nint handle, EntryOptions options, int channels) {
        this.control = control;
        mixerHandle = handle;
        flags = options;
        channelCount = channels;
        details = default(MixerNativeMethods.MixerControlDetails);
        GetControlDetails();
    }

    protected override void LoadNativeState(nint handle) {
        state = System.Runtime.InteropServices.Marshal.PtrToStructure<MixerNativeMethods.MixerControlDetailsSigned>(details.Details);
    }

    /// <summary>
    /// Reads go through GetControlDetails() first. The setter fills a freshly allocated
    /// unmanaged buffer sized to MixerControlDetailsSigned, passes it through details.Details,
    /// then frees it.
    /// </summary>
    public int Value {
        get {
            GetControlDetails();
            return state.Value;
        }
        set {
            state.Value = value;
            details.Details = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<MixerNativeMethods.MixerControlDetailsSigned>(state));
            System.Runtime.InteropServices.Marshal.StructureToPtr<MixerNativeMethods.MixerControlDetailsSigned>(state, details.Details, false);
            try {
                NativeException.ThrowOnError(MixerNativeMethods.mixerSetControlDetails(mixerHandle, ref details, flags), StringDecryptor.GetString(217922027));
            } finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(details.Details);
            }
        }
    }

    public int GetMinValue() {
        return control.Bounds.Minimum;
    }

    public int GetMaxValue() {
        return control.Bounds.Maximum;
    }

    /// <summary>
    /// Maps Value onto 0–100 across the native min..max. For example, min 0, max 200 and Value
    /// 50 give 25. Equal min and max divide by zero, giving infinity or NaN.
    /// </summary>
    public double GetPercent() {
        double scaled = 100d * (Value - GetMinValue());
        return scaled / (GetMaxValue() - GetMinValue());
    }

    /// <summary>
    /// Percent is not clamped, so values outside 0–100 land outside min..max. The cast
    /// truncates toward zero. For example, 33.3% of 0..200 is 66.6, stored as 66.
    /// </summary>
    public void SetPercent(double percent) {
        Value = (int)(GetMinValue() + percent / 100d * (GetMaxValue() - GetMinValue()));
    }

    public override string ToString() {
        return string.Format(StringDecryptor.GetString(217922252), base.ToString(), GetPercent());
    }
}
