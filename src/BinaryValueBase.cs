using System.IO;

namespace 破解会让电脑无限重启;

/// <summary>
/// A meta event (status 0xFF): type byte, variable-length size, then the data.
/// </summary>
internal class BinaryValueBase : MidiEvent
{
	private ChunkKind kind;

	private int length;

	private byte[] data;

	protected BinaryValueBase()
	{
	}

	public BinaryValueBase(ChunkKind metaEventType, int metaDataLength, long absoluteTime)
		: base(absoluteTime, 1, MidiStatus.MetaEvent)
	{
		kind = metaEventType;
		length = metaDataLength;
	}

	/// <summary>
	/// A VersionInfo type reads its own data; any other type keeps its data bytes for WriteTo.
	/// </summary>
	public static BinaryValueBase Read(BinaryReader br)
	{
		ChunkKind type = (ChunkKind)br.ReadByte();
		int size = ReadVariableLength(br);
		BinaryValueBase result;
		if (type == ChunkKind.VersionInfo)
		{
			result = new VersionInfoChunk(br, size);
		}
		else
		{
			result = new BinaryValueBase();
			result.data = br.ReadBytes(size);
		}
		result.kind = type;
		result.length = size;
		return result;
	}

	public ChunkKind GetKind()
	{
		return kind;
	}

	/// <summary>
	/// Subclasses write their data after this.
	/// </summary>
	public override void WriteTo(ref long absoluteTime, BinaryWriter writer)
	{
		base.WriteTo(ref absoluteTime, writer);
		writer.Write((byte)kind);
		WriteVariableLength(writer, length);
		if (data != null)
		{
			writer.Write(data);
		}
	}
}
