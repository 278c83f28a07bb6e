/*
 * Models one MIDI event: a status command, a channel in the range 1 to 16, a delta time and an
 * absolute time. Events come from packed short messages (ParseShortMessage) or from a binary
 * stream (ReadEvent), which picks a subclass by command. WriteTo serialises the event header: a
 * variable-length delta from a running time, then the status byte. The static helpers classify
 * note-on, note-off and end-of-track events, and ReadVariableLength and WriteVariableLength handle
 * 7-bit-per-byte lengths.
 */
using System;
using System.IO;

namespace 破解会让电脑无限重启;

internal partial class MidiEvent : ICloneable
{
	private MidiStatus commandCode;

	private int channel;

	private int deltaTime;

	private long absoluteTime;

	/// <summary>
	/// SetChannel throws ArgumentOutOfRangeException unless the channel is 1 to 16.
	/// </summary>
	public MidiEvent(long absoluteTime, int channel, MidiStatus command)
	{
		this.absoluteTime = absoluteTime;
		SetChannel(channel);
		commandCode = command;
	}

	/// <summary>
	/// The packed int holds the status in its low byte, data1 in the next byte and data2 in the
	/// third. For example, 0x00403C90 gives NoteOn on channel 1 with data1 60 and data2 64.
	/// Absolute time is always 0.
	/// </summary>
	public static MidiEvent ParseShortMessage(int message)
	{
		MidiStatus command;
		int channel;
		long absoluteTime = 0L;
		MidiEvent createdEvent;
		int data1;
		int data2;
		int status = message & 0xFF;
		data1 = (message >> 8) & 0xFF;
		data2 = (message >> 16) & 0xFF;
		channel = 1;
		// System messages (high nibble 0xF) use the whole byte as the command and have no channel,
		// so channel stays 1.
		if ((status & 0xF0) == 240)
		{
			command = (MidiStatus)status;
		}
		else
		{
			command = (MidiStatus)(status & 0xF0);
			channel = (status & 0xF) + 1;
		}
		switch (command)
		{
		case MidiStatus.NoteOff:
		case MidiStatus.NoteOn:
		case MidiStatus.KeyAfterTouch:
		{
			// A NoteOn with velocity 0 becomes a plain NoteEvent, as do NoteOff and KeyAfterTouch.
			if (data2 > 0 && command == MidiStatus.NoteOn)
			{
				createdEvent = new NoteOnEvent(absoluteTime, channel, data1, data2, 0);
			}
			else
			{
				createdEvent = new NoteEvent(absoluteTime, channel, command, data1, data2);
			}
			break;
		}
		case MidiStatus.ControlChange:
			createdEvent = new ControlChangeEvent(absoluteTime, channel, (ControllerType)data1, data2);
			break;
		case MidiStatus.PatchChange:
			createdEvent = new PatchChangeEvent(absoluteTime, channel, data1);
			break;
		case MidiStatus.ChannelAfterTouch:
			createdEvent = new ChannelPressureEvent(absoluteTime, channel, data1);
			break;
		case MidiStatus.PitchWheelChange:
			// Pitch bend is 14 bits: data1 gives the low 7 bits and data2 the high 7. For example,
			// data1 0 and data2 64 gives 8192.
			createdEvent = new PitchBendEvent(absoluteTime, channel, data1 + (data2 << 7));
			break;
		case MidiStatus.TimingClock:
		case MidiStatus.StartSequence:
		case MidiStatus.ContinueSequence:
		case MidiStatus.StopSequence:
		case MidiStatus.AutoSensing:
			createdEvent = new MidiEvent(absoluteTime, channel, command);
			break;
		default:
			throw new FormatException(string.Format(StringDecryptor.GetString(217924220), command));
		}
		return createdEvent;
	}

	public static MidiEvent ReadEvent(BinaryReader br, MidiEvent previous)
	{
		MidiStatus command;
		int deltaTime;
		int channel;
		MidiEvent result;
		byte b;
		// The delta time comes before the status byte in the stream.
		deltaTime = ReadVariableLength(br);
		channel = 1;
		b = br.ReadByte();
		// Running status: a byte without the high bit is data, so the previous event's command and
		// channel are reused. The stream steps back one byte so the subclass reader reads that
		// byte as data. In this case previous must not be null.
		if ((b & 0x80) == 0)
		{
			command = previous.GetStatus();
			channel = previous.GetChannel();
			br.BaseStream.Position--;
		}
		else if ((b & 0xF0) == 240)
		{
			command = (MidiStatus)b;
		}
		else
		{
			command = (MidiStatus)(b & 0xF0);
			channel = (b & 0xF) + 1;
		}
		switch (command)
		{
		case MidiStatus.NoteOn:
			result = new NoteOnEvent(br);
			break;
		case MidiStatus.NoteOff:
		case MidiStatus.KeyAfterTouch:
			result = new NoteEvent(br);
			break;
		case MidiStatus.ControlChange:
			result = new ControlChangeEvent(br);
			break;
		case MidiStatus.PatchChange:
			result = new PatchChangeEvent(br);
			break;
		case MidiStatus.ChannelAfterTouch:
			result = new ChannelPressureEvent(br);
			break;
		case MidiStatus.PitchWheelChange:
			result = new PitchBendEvent(br);
			break;
		case MidiStatus.TimingClock:
		case MidiStatus.StartSequence:
		case MidiStatus.ContinueSequence:
		case MidiStatus.StopSequence:
			result = new MidiEvent();
			break;
		case MidiStatus.Sysex:
			result = SysexEvent.Read(br);
			break;
		case MidiStatus.MetaEvent:
			result = BinaryValueBase.Read(br);
			break;
		default:
			throw new FormatException(string.Format(StringDecryptor.GetString(217924164), (byte)command));
		}
		// These fields are assigned after construction, so they override whatever the subclass
		// reader set.
		result.channel = channel;
		result.deltaTime = deltaTime;
		result.commandCode = command;
		return result;
	}

	public virtual int GetStatusByte()
	{
		// For example, NoteOn (0x90) on channel 10 gives 0x99.
		return channel - 1 + (byte)commandCode;
	}

	public virtual MidiEvent CloneEvent()
	{
		// Shallow copy: reference-typed fields are shared with the original.
		return (MidiEvent)MemberwiseClone();
	}

	object ICloneable.Clone()
	{
		return CloneEvent();
	}

	public virtual int GetChannel()
	{
		return channel;
	}

	public virtual void SetChannel(int value)
	{
		if (value < 1 || value > 16)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.GetString(217924249), value, string.Format(StringDecryptor.GetString(217924238), value));
		}
		channel = value;
	}

	public int GetDeltaTime()
	{
		return deltaTime;
	}

	public long GetAbsoluteTime()
	{
		return absoluteTime;
	}

	public void SetAbsoluteTime(long value)
	{
		absoluteTime = value;
	}

	public MidiStatus GetStatus()
	{
		return commandCode;
	}

	public static bool IsNoteOff(MidiEvent value)
	{
		if (value == null)
		{
			return false;
		}
		// A NoteOn whose GetVelocity() is zero also counts as a note-off.
		if (value.GetStatus() != MidiStatus.NoteOn)
		{
			return value.GetStatus() == MidiStatus.NoteOff;
		}
		return ((NoteEvent)value).GetVelocity() == 0;
	}

	public static bool IsNoteOn(MidiEvent value)
	{
		if (value == null)
		{
			return false;
		}
		if (value.GetStatus() != MidiStatus.NoteOn)
		{
			return false;
		}
		return ((NoteEvent)value).GetVelocity() > 0;
	}

	public static bool IsEndOfTrack(MidiEvent value)
	{
		if (value != null)
		{
			BinaryValueBase metaEvent = value as BinaryValueBase;
			if (metaEvent != null)
			{
				// Only meta events can end a track; other events, and null, return false.
				return metaEvent.GetKind() == ChunkKind.EndTrack;
			}
		}
		return false;
	}

	public override string ToString()
	{
		if ((byte)commandCode >= 240)
		{
			return string.Format(StringDecryptor.GetString(217937439), absoluteTime, commandCode);
		}
		return string.Format(StringDecryptor.GetString(217924329), absoluteTime, commandCode, channel);
	}

	public static int ReadVariableLength(BinaryReader br)
	{
		// Each byte adds 7 bits, most significant group first, and a clear high bit ends the
		// value. For example, 0x81 0x00 reads as 128. More than 4 bytes throws FormatException.
		int result = 0;
		for (int i = 0; i < 4; i++)
		{
			byte b = br.ReadByte();
			result <<= 7;
			result += b & 0x7F;
			if ((b & 0x80) == 0)
			{
				return result;
			}
		}
		throw new FormatException(StringDecryptor.GetString(217924307));
	}

	public static void WriteVariableLength(BinaryWriter writer, int value)
	{
		if (value < 0)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.GetString(217926973), value, StringDecryptor.GetString(217926962));
		}
		// 268435455 is 2^28 - 1, the largest value that fits in four 7-bit groups.
		if (value > 268435455)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.GetString(217926924), value, StringDecryptor.GetString(217926913));
		}
		int count = 0;
		byte[] groups = new byte[4];
		// Groups are collected least significant first. The do-while means 0 still writes one
		// byte, 0x00.
		do
		{
			groups[count++] = (byte)(value & 0x7F);
			value >>= 7;
		}
		while (value > 0);
		// Groups are written in reverse, and every byte except the last gets the continuation bit.
		// For example, 128 is written as 0x81 0x00.
		while (count > 0)
		{
			count--;
			if (count > 0)
			{
				writer.Write((byte)(groups[count] | 0x80));
			}
			else
			{
				writer.Write(groups[count]);
			}
		}
	}

	/// <summary>
	/// absoluteTime is the running time of the previously written event. It is advanced to this
	/// event's time, so events must be written in non-decreasing time order or FormatException is
	/// thrown.
	/// </summary>
	public virtual void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		if (this.absoluteTime < absoluteTime)
		{
			throw new FormatException(StringDecryptor.GetString(217926997));
		}
		WriteVariableLength(writer, (int)(this.absoluteTime - absoluteTime));
		absoluteTime = this.absoluteTime;
		int status = (byte)commandCode;
		// Meta events keep their status byte as is; other commands have channel - 1 added.
		if (commandCode != MidiStatus.MetaEvent)
		{
			status += channel - 1;
		}
		writer.Write((byte)status);
	}
}
