using System.IO;

namespace 破解会让电脑无限重启;

internal class PitchBendEvent : MidiEvent
{
	private int pitchWheel;

	public PitchBendEvent(long absoluteTime, int channel, int pitchWheel)
		: base(absoluteTime, channel, MidiStatus.PitchWheelChange)
	{
		this.pitchWheel = pitchWheel;
	}

	/// <summary>
	/// Two 7-bit data bytes, low first, as in ParseShortMessage.
	/// </summary>
	public PitchBendEvent(BinaryReader br)
	{
		// Each data byte carries 7 bits, so the value runs from 0 to 16383.
		int low = br.ReadByte();
		int high = br.ReadByte();
		// low 0x00 and high 0x40 give 8192, the centre position.
		pitchWheel = low + (high << 7);
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		// Masked to 7 bits each, so bits above 16383 are dropped.
		writer.Write((byte)(pitchWheel & 0x7F));
		writer.Write((byte)((pitchWheel >> 7) & 0x7F));
	}
}
