using System.IO;

namespace 破解会让电脑无限重启;

/// <summary>
/// Sets the status to ControlChange.
/// </summary>
internal class ControlChangeEvent : MidiEvent
{
	private ControllerType controller;

	private int controllerValue;

	public ControlChangeEvent(long absoluteTime, int channel, ControllerType controller, int controllerValue)
		: base(absoluteTime, channel, MidiStatus.ControlChange)
	{
		this.controller = controller;
		this.controllerValue = controllerValue;
	}

	/// <summary>
	/// Reads the controller byte, then the value byte, the same order WriteTo writes them.
	/// </summary>
	public ControlChangeEvent(BinaryReader br)
	{
		controller = (ControllerType)br.ReadByte();
		controllerValue = br.ReadByte();
	}

	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		// Both values are cast to byte, so anything above 255 keeps only its low 8 bits.
		writer.Write((byte)controller);
		writer.Write((byte)controllerValue);
	}
}
