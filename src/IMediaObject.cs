using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// No method is called through it, so none is declared.
/// </summary>
[ComImport, Guid("d8ad0f58-5494-4102-97c5-ec798e59bcf4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IMediaObject {
}
