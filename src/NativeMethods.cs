using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal static class NativeMethods
{
	[DllImport("winmm", EntryPoint = "waveOutPrepareHeader")]
	public static extern NativeResult lwm(nint device, [In, Out] NativeBuffer header, int size);

	[DllImport("winmm", EntryPoint = "waveOutUnprepareHeader")]
	public static extern NativeResult lwn(nint device, [In, Out] NativeBuffer header, int size);

	[DllImport("winmm", EntryPoint = "waveOutWrite")]
	public static extern NativeResult lwo(nint device, [In, Out] NativeBuffer header, int size);
}
