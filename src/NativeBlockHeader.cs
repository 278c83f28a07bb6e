using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// AUDIO_VOLUME_NOTIFICATION_DATA: ChannelVolume is the first of Channels floats laid out in place.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeBlockHeader
{
	public Guid EventContext;

	[MarshalAs(UnmanagedType.Bool)]
	public bool Muted;

	public float MasterVolume;

	public uint Channels;

	public float ChannelVolume;
}
