using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// No method is called through it, so none is declared.
/// </summary>
[ComImport, Guid("651b9ad0-0fc7-4aa9-9538-d89931010741"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IMediaObjectInPlace {
}
