using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

internal sealed class NativeSampleHandler : INativeBlockHandler
{
	private readonly SampleSink sink;

	internal NativeSampleHandler(SampleSink statistics)
	{
		sink = statistics;
	}

	/// <summary>
	/// lParam points at a header followed in place by pxs floats, starting at the named field's
	/// offset. They are copied one by one into a managed array before being handed to the sink.
	/// </summary>
	public void Handle(nint lParam)
	{
		NativeBlockHeader header = Marshal.PtrToStructure<NativeBlockHeader>(lParam);
		nint num = Marshal.OffsetOf<NativeBlockHeader>(StringDecryptor.GetString(217939698));
		nint num2 = lParam + num;
		float[] array = new float[(int)header.pxs];
		for (int i = 0; i < (long)header.pxs; i++)
		{
			array[i] = Marshal.PtrToStructure<float>(num2 + i * sizeof(float));
		}
		ProfileData value = new ProfileData(header.pxp, header.pxq, header.pxr, array, header.pxp);
		sink.okl(value);
	}
}
