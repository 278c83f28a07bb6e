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
	/// lParam points at a header followed in place by Channels floats, starting at the named field's
	/// offset. They are copied one by one into a managed array before being handed to the sink.
	/// </summary>
	public void Handle(nint lParam)
	{
		NativeBlockHeader header = Marshal.PtrToStructure<NativeBlockHeader>(lParam);
		nint offset = Marshal.OffsetOf<NativeBlockHeader>(StringDecryptor.GetString(217939698));
		nint first = lParam + offset;
		float[] volumes = new float[(int)header.Channels];
		for (int i = 0; i < header.Channels; i++)
		{
			volumes[i] = Marshal.PtrToStructure<float>(first + i * sizeof(float));
		}
		ProfileData value = new ProfileData(header.EventContext, header.Muted, header.MasterVolume, volumes, header.EventContext);
		sink.RaiseProfileReceived(value);
	}
}
