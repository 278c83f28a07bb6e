using System;
using System.IO;
using 破解会让电脑无限重启;

internal sealed class VersionInfoChunk : BinaryValueBase
{
    private byte major;

    private byte kind;

    private byte revision;

    private byte flags;

    /// <summary>
    /// The payload must be exactly 4 bytes, read as major, kind, revision and flags. WriteTo must
    /// keep that same order.
    /// </summary>
    public VersionInfoChunk(BinaryReader reader, int length)
    {
        if (length != 4)
        {
            throw new FormatException(string.Format(StringDecryptor.GetString(217923275), length));
        }
        major = reader.ReadByte();
        kind = reader.ReadByte();
        revision = reader.ReadByte();
        flags = reader.ReadByte();
    }

    /// <summary>
    /// Each int is truncated to its low 8 bits, so 257 is stored as 1.
    /// </summary>
    public VersionInfoChunk(long position, int majorValue, int kindValue, int revisionValue, int flagsValue)
        : base(ChunkKind.VersionInfo, 4, position)
    {
        major = (byte)majorValue;
        kind = (byte)kindValue;
        revision = (byte)revisionValue;
        flags = (byte)flagsValue;
    }

    /// <summary>
    /// A shallow copy is enough because every field is a byte.
    /// </summary>
    public override MidiEvent CloneEvent()
    {
        return (VersionInfoChunk)MemberwiseClone();
    }

    public int VersionMajor()
    {
        return major;
    }

    public int KindCode()
    {
        return kind;
    }

    public int Revision()
    {
        return revision;
    }

    public int Flags()
    {
        return flags;
    }

    /// <summary>
    /// Kinds 1 to 5 get fixed names. Any other value keeps the formatted fallback, which carries
    /// the number.
    /// </summary>
    public string GetKindName()
    {
        string kindName = string.Format(StringDecryptor.GetString(217921810), kind);
        switch (kind)
        {
        case 1:
            kindName = StringDecryptor.GetString(217921918);
            break;
        case 2:
            kindName = StringDecryptor.GetString(217921910);
            break;
        case 3:
            kindName = StringDecryptor.GetString(217921902);
            break;
        case 4:
            kindName = StringDecryptor.GetString(217921894);
            break;
        case 5:
            kindName = StringDecryptor.GetString(217921885);
            break;
        }
        return string.Format(StringDecryptor.GetString(217921876), major, kindName);
    }

    public override string ToString()
    {
        return string.Format(StringDecryptor.GetString(217921862), base.ToString(), GetKindName(), revision, flags);
    }

    public override void WriteTo(ref long position, BinaryWriter writer)
    {
        base.WriteTo(ref position, writer);
        writer.Write(major);
        writer.Write(kind);
        writer.Write(revision);
        writer.Write(flags);
    }
}
