using System.IO;

namespace 破解会让电脑无限重启;

internal class NoteOnEvent : NoteEvent
{
	/// <summary>
	/// The duration is not kept: nothing reads it.
	/// </summary>
	public NoteOnEvent(long absoluteTime, int channel, int noteNumber, int velocity, int duration)
		: base(absoluteTime, channel, MidiStatus.NoteOn, noteNumber, velocity)
	{
	}

	public NoteOnEvent(BinaryReader br)
		: base(br)
	{
	}
}
