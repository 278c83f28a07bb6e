using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Passed by reference to the native recognizer, so field order is the native layout. Strings are
/// marshalled as ANSI char pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct EngineOptions
{
	public ModelOptions ModelConfig;

	[MarshalAs(UnmanagedType.LPStr)]
	public string DecodingMethod;

	public int EnableEndpoint;

	public float Rule1MinTrailingSilence;

	public float Rule2MinTrailingSilence;

	public float Rule3MinUtteranceLength;

	[StructLayout(LayoutKind.Sequential)]
	internal struct ModelOptions
	{
		public TransducerOptions Transducer;

		[MarshalAs(UnmanagedType.LPStr)]
		public string Tokens;

		public int NumThreads;

		public int Debug;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct TransducerOptions
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public string Encoder;

		[MarshalAs(UnmanagedType.LPStr)]
		public string Decoder;

		[MarshalAs(UnmanagedType.LPStr)]
		public string Joiner;
	}
}
