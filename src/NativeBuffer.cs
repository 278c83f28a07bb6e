using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// WAVEHDR.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal sealed class NativeBuffer
{
	/// <summary>
	/// Sequential layout: field order must match WAVEHDR. nint fields are pointer-sized.
	/// </summary>
	public nint DataBuffer;

	public int BufferLength;

	public int BytesRecorded;

	public nint UserData;

	public StreamFlags Flags;

	public int Loops;

	public nint Next;

	public nint Reserved;
}
