namespace 破解会让电脑无限重启;

/// <summary>
/// Reads two Int16 values in the same order Serialize writes them, so both orders must change
/// together.
/// </summary>
internal sealed class PairSerializer : ElementSerializer<ShortPair> {
    public override ShortPair Deserialize(System.IO.BinaryReader reader) {
        ShortPair pair = new ShortPair();
        pair.SetFirstValue(reader.ReadInt16());
        pair.SetSecondValue(reader.ReadInt16());
        // Deserialize also records each pair in items, which Serialize does not do.
        items.Add(pair);
        return pair;
    }

    public override void Serialize(System.IO.BinaryWriter writer, ShortPair pair) {
        writer.Write(pair.GetFirstValue());
        writer.Write(pair.GetSecondValue());
    }

    /// <summary>
    /// Two 16-bit values, so 4 bytes per element.
    /// </summary>
    public override int ElementSize() {
        return 4;
    }
}
