using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Both fields sit at offset 0, so GetFloatBuffer() returns the byte array itself typed as float[]:
/// writes through either view land in the same memory. The float view keeps the byte length, so
/// only the first length / 4 elements may be used.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal sealed class SampleBuffer
{
	[FieldOffset(0)]
	private byte[] byteBuffer;

	[FieldOffset(0)]
	private float[] floatBuffer;

	public SampleBuffer(byte[] buffer)
	{
		byteBuffer = buffer;
	}

	public float[] GetFloatBuffer()
	{
		return floatBuffer;
	}
}
