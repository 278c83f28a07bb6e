using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Passed by reference to the native recognizer, so field order is the native layout. Strings are
/// marshalled as ANSI char pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct EngineOptions
{
	public ModelOptions qgz;

	[MarshalAs(UnmanagedType.LPStr)]
	public string qha;

	public int qhc;

	public float qhd;

	public float qhe;

	public float qhf;

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModelOptions
	{
		public TransducerOptions pwx;

		[MarshalAs(UnmanagedType.LPStr)]
		public string pxa;

		public int pxb;

		public int pxd;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct TransducerOptions
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public string ijp;

		[MarshalAs(UnmanagedType.LPStr)]
		public string ijq;

		[MarshalAs(UnmanagedType.LPStr)]
		public string ijr;
	}
}
