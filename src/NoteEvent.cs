using System.IO;

namespace 破解会让电脑无限重启;

internal class NoteEvent : MidiEvent
{
	private int noteNumber;

	private int velocity;

	/// <summary>
	/// commandCode carries the status, such as NoteOn or NoteOff.
	/// </summary>
	public NoteEvent(long absoluteTime, int channel, MidiStatus commandCode, int noteNumber, int velocity)
		: base(absoluteTime, channel, commandCode)
	{
		this.noteNumber = noteNumber;
		this.velocity = velocity;
	}

	/// <summary>
	/// Reads the note number, then velocity, the order WriteTo writes them.
	/// </summary>
	public NoteEvent(BinaryReader br)
	{
		noteNumber = br.ReadByte();
		velocity = br.ReadByte();
	}

	public int GetVelocity()
	{
		return velocity;
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		// Both are cast to byte, so values above 255 keep only the low 8 bits.
		writer.Write((byte)noteNumber);
		writer.Write((byte)velocity);
	}
}
