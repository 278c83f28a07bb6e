using System;
using System.Runtime.InteropServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// AUDIO_VOLUME_NOTIFICATION_DATA: ChannelVolume is the first of pxs floats laid out in place.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeBlockHeader
{
	public Guid pxp;

	[MarshalAs(UnmanagedType.Bool)]
	public bool pxq;

	public float pxr;

	public uint pxs;

	public float ChannelVolume;
}
