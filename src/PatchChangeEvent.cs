using System.IO;

namespace 破解会让电脑无限重启;

internal class PatchChangeEvent : MidiEvent
{
	private int patchNumber;

	/// <summary>
	/// Sets the status to PatchChange.
	/// </summary>
	public PatchChangeEvent(long absoluteTime, int channel, int patchNumber)
		: base(absoluteTime, channel, MidiStatus.PatchChange)
	{
		this.patchNumber = patchNumber;
	}

	public PatchChangeEvent(BinaryReader br)
	{
		// Reads only the single patch byte.
		patchNumber = br.ReadByte();
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		// Only the low 8 bits of the patch number are written.
		writer.Write((byte)patchNumber);
	}
}
