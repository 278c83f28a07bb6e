using System.Collections.Generic;
using System.IO;

namespace 破解会让电脑无限重启;

internal class SysexEvent : MidiEvent
{
	private byte[] data;

	/// <summary>
	/// Reads the bytes after 0xF0 up to and including the closing 0xF7; WriteTo writes them back as read.
	/// </summary>
	public static SysexEvent Read(BinaryReader br)
	{
		List<byte> bytes = new List<byte>();
		byte b;
		do
		{
			b = br.ReadByte();
			bytes.Add(b);
		}
		while (b != 0xF7);
		SysexEvent result = new SysexEvent();
		result.data = bytes.ToArray();
		return result;
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		writer.Write(data);
	}
}
