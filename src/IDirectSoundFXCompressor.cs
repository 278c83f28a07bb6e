using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// SetAllParameters, then GetAllParameters, in vtable order.
/// </summary>
[ComImport, Guid("4bbd1154-62f6-4e2c-a15c-d3b6c417f7a0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IDirectSoundFXCompressor {
    [PreserveSig]
    int SetAllParameters(ref DsFxCompressor values);

    [PreserveSig]
    int GetAllParameters(out DsFxCompressor values);
}
