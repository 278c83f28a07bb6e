namespace 破解会让电脑无限重启;

internal partial class MidiEvent
{
	/// <summary>
	/// For events read from a stream: ReadEvent sets status, channel and delta afterwards.
	/// </summary>
	protected MidiEvent()
	{
	}
}
