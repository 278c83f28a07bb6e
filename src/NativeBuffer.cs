using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// WAVEHDR.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal sealed class NativeBuffer
{
	public nint ftx;

	public int fty;

	public int BytesRecorded;

	public nint fua;

	public StreamFlags fub;

	public int fuc;

	public nint Next;

	public nint Reserved;
}
