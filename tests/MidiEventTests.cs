using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace 破解会让电脑无限重启;

public class MidiEventTests
{
	/// <summary>
	/// The shared time passes by reference, so each event writes its delta from the one before.
	/// </summary>
	private static byte[] Write(params MidiEvent[] events)
	{
		MemoryStream ms = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(ms);
		long time = 0;
		foreach (MidiEvent e in events)
		{
			e.WriteTo(ref time, writer);
		}
		writer.Flush();
		return ms.ToArray();
	}

	[Fact]
	public void ParseShortMessage_BuildsEachKind_AndWritesItsBytes()
	{
		// Packed low byte first: status 0x99, then data 0x3C and 0x40. The channel is the low
		// nibble + 1, so 9 gives 10.
		MidiEvent on = MidiEvent.ParseShortMessage(0x403C99);
		Assert.IsType<NoteOnEvent>(on);
		Assert.Equal(10, on.GetChannel());
		Assert.Equal(0x99, on.GetStatusByte());
		Assert.True(MidiEvent.IsNoteOn(on));
		// The leading 0 is the delta time.
		Assert.Equal(new byte[] { 0, 0x99, 0x3C, 0x40 }, Write(on));

		// A note on with velocity 0 parses as a plain NoteEvent and counts as note off.
		MidiEvent silentOn = MidiEvent.ParseShortMessage(0x003C90);
		Assert.IsType<NoteEvent>(silentOn);
		Assert.True(MidiEvent.IsNoteOff(silentOn));
		Assert.False(MidiEvent.IsNoteOn(silentOn));

		Assert.True(MidiEvent.IsNoteOff(MidiEvent.ParseShortMessage(0x403C80)));
		Assert.Equal(new byte[] { 0, 0xA0, 0x3C, 0x20 }, Write(MidiEvent.ParseShortMessage(0x203CA0)));
		Assert.IsType<ControlChangeEvent>(MidiEvent.ParseShortMessage(0x6407B2));
		Assert.Equal(new byte[] { 0, 0xB2, 0x07, 0x64 }, Write(MidiEvent.ParseShortMessage(0x6407B2)));
		// Patch change and channel pressure carry one data byte, so they write three bytes with
		// the delta.
		Assert.IsType<PatchChangeEvent>(MidiEvent.ParseShortMessage(0x05C3));
		Assert.Equal(new byte[] { 0, 0xC3, 0x05 }, Write(MidiEvent.ParseShortMessage(0x05C3)));
		Assert.IsType<ChannelPressureEvent>(MidiEvent.ParseShortMessage(0x30D0));
		Assert.Equal(new byte[] { 0, 0xD0, 0x30 }, Write(MidiEvent.ParseShortMessage(0x30D0)));
		Assert.IsType<PitchBendEvent>(MidiEvent.ParseShortMessage(0x4001E0));
		// Pitch bend keeps the LSB 0x01 before the MSB 0x40.
		Assert.Equal(new byte[] { 0, 0xE0, 0x01, 0x40 }, Write(MidiEvent.ParseShortMessage(0x4001E0)));

		MidiEvent clock = MidiEvent.ParseShortMessage(0xF8);
		Assert.Equal(MidiStatus.TimingClock, clock.GetStatus());
		// System messages report channel 1.
		Assert.Equal(1, clock.GetChannel());
		Assert.Equal(new byte[] { 0, 0xF8 }, Write(clock));
	}

	[Fact]
	public void ReadEvent_Stream_WritesBackSameBytes()
	{
		// The second event uses running status, with no status byte after delta 0x10. Delta 0x81
		// 0x00 is 128.
		byte[] input =
		{
			0x00, 0x90, 0x3C, 0x40,
			0x10, 0x3C, 0x00,
			0x00, 0xB1, 0x07, 0x64,
			0x00, 0xC1, 0x05,
			0x00, 0xD1, 0x30,
			0x00, 0xE1, 0x00, 0x40,
			0x81, 0x00, 0xA1, 0x3C, 0x20,
			0x00, 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7,
			0x00, 0xFC,
			0x00, 0xFF, 0x58, 0x04, 0x04, 0x02, 0x18, 0x08,
			0x00, 0xFF, 0x2F, 0x00
		};
		BinaryReader br = new BinaryReader(new MemoryStream(input));
		List<MidiEvent> events = new List<MidiEvent>();
		MidiEvent previous = null;
		long time = 0;
		while (br.BaseStream.Position < input.Length)
		{
			previous = MidiEvent.ReadEvent(br, previous);
			time += previous.GetDeltaTime();
			previous.SetAbsoluteTime(time);
			events.Add(previous);
		}

		Assert.Equal(11, events.Count);
		// The running-status event keeps 0x90 and counts as note off because its velocity is 0.
		Assert.True(MidiEvent.IsNoteOff(events[1]));
		Assert.Equal(0x90, events[1].GetStatusByte());
		// The absolute time is 16 + 128 = 144.
		Assert.Equal(144, events[6].GetAbsoluteTime());
		Assert.IsType<SysexEvent>(events[7]);
		// The FF 58 meta event parses as VersionInfoChunk and is not end of track; FF 2F is.
		VersionInfoChunk version = Assert.IsType<VersionInfoChunk>(events[9]);
		Assert.Equal(ChunkKind.VersionInfo, version.GetKind());
		Assert.False(MidiEvent.IsEndOfTrack(version));
		Assert.True(MidiEvent.IsEndOfTrack(events[10]));

		// Running status is not kept on write: the second note gets its status byte back.
		List<byte> expected = new List<byte>(input);
		// Index 5 is right after the delta 0x10.
		expected.Insert(5, 0x90);
		Assert.Equal(expected.ToArray(), Write(events.ToArray()));

		MidiEvent copy = version.CloneEvent();
		Assert.NotSame(version, copy);
		Assert.Equal(Write(version), Write(copy));
	}

	[Fact]
	public void VariableLength_OneTwoAndFourByteEdges()
	{
		// Each byte holds 7 bits, and all but the last have the high bit set. So 128 becomes 0x81
		// 0x00, and 268435455 (2^28 − 1) is the four-byte maximum.
		int[] values = { 0, 127, 128, 16383, 2097152, 268435455 };
		byte[][] encoded =
		{
			new byte[] { 0x00 },
			new byte[] { 0x7F },
			new byte[] { 0x81, 0x00 },
			new byte[] { 0xFF, 0x7F },
			new byte[] { 0x81, 0x80, 0x80, 0x00 },
			new byte[] { 0xFF, 0xFF, 0xFF, 0x7F }
		};
		for (int i = 0; i < values.Length; i++)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			MidiEvent.WriteVariableLength(writer, values[i]);
			writer.Flush();
			Assert.Equal(encoded[i], ms.ToArray());
			Assert.Equal(values[i], MidiEvent.ReadVariableLength(new BinaryReader(new MemoryStream(encoded[i]))));
		}

		BinaryWriter sink = new BinaryWriter(new MemoryStream());
		// Negative values and 2^28 can't be written, and five bytes can't be read.
		Assert.ThrowsAny<Exception>(() => MidiEvent.WriteVariableLength(sink, -1));
		Assert.ThrowsAny<Exception>(() => MidiEvent.WriteVariableLength(sink, 268435456));
		byte[] tooLong = { 0x80, 0x80, 0x80, 0x80, 0x00 };
		Assert.ThrowsAny<Exception>(() => MidiEvent.ReadVariableLength(new BinaryReader(new MemoryStream(tooLong))));
	}

	[Fact]
	public void Rules_ChannelRange_UnsortedWrite_UnknownStatus()
	{
		// Channels run from 1 to 16, so 0 and 17 throw.
		Assert.ThrowsAny<Exception>(() => new MidiEvent(0, 0, MidiStatus.NoteOn));
		Assert.ThrowsAny<Exception>(() => new NoteOnEvent(0, 17, 60, 64, 0));
		NoteOnEvent note = new NoteOnEvent(10, 16, 60, 64, 0);
		Assert.Equal(16, note.GetChannel());

		// The note's absolute time is 10. Writing with a running time of 11 would give a negative
		// delta, so it throws.
		long time = 11;
		Assert.ThrowsAny<Exception>(() => note.WriteTo(ref time, new BinaryWriter(new MemoryStream())));
		time = 10;
		MemoryStream ms = new MemoryStream();
		note.WriteTo(ref time, new BinaryWriter(ms));
		// Channel 16 is low nibble 0xF.
		Assert.Equal(new byte[] { 0x00, 0x9F, 0x3C, 0x40 }, ms.ToArray());

		// 0xF0 can't be parsed as a short message, and status 0xF1 is rejected when reading.
		Assert.ThrowsAny<Exception>(() => MidiEvent.ParseShortMessage(0xF0));
		byte[] undefined = { 0x00, 0xF1 };
		Assert.ThrowsAny<Exception>(() => MidiEvent.ReadEvent(new BinaryReader(new MemoryStream(undefined)), null));
	}
}
