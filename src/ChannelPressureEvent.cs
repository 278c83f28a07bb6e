using System.IO;

namespace 破解会让电脑无限重启;

internal class ChannelPressureEvent : MidiEvent
{
	private int afterTouchPressure;

	/// <summary>
	/// Sets the status to ChannelAfterTouch.
	/// </summary>
	public ChannelPressureEvent(long absoluteTime, int channel, int afterTouchPressure)
		: base(absoluteTime, channel, MidiStatus.ChannelAfterTouch)
	{
		this.afterTouchPressure = afterTouchPressure;
	}

	public ChannelPressureEvent(BinaryReader br)
	{
		// Reads only the single data byte.
		afterTouchPressure = br.ReadByte();
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		// Truncated to one byte, so only the low 8 bits of the pressure are written.
		writer.Write((byte)afterTouchPressure);
	}
}
