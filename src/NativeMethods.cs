using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal static class NativeMethods
{
	/// <summary>
	/// The header is [In, Out], so the flags the device writes come back into the object.
	/// </summary>
	[DllImport("winmm", EntryPoint = "waveOutPrepareHeader")]
	public static extern NativeResult waveOutPrepareHeader(nint device, [In, Out] NativeBuffer header, int size);

	[DllImport("winmm", EntryPoint = "waveOutUnprepareHeader")]
	public static extern NativeResult waveOutUnprepareHeader(nint device, [In, Out] NativeBuffer header, int size);

	[DllImport("winmm", EntryPoint = "waveOutWrite")]
	public static extern NativeResult waveOutWrite(nint device, [In, Out] NativeBuffer header, int size);
}
