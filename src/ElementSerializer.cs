using System.Collections.Generic;
using System.IO;

namespace 破解会让电脑无限重启;

/// <summary>
/// Subclasses share the items list. ElementSize gives a fixed per-element size.
/// </summary>
internal abstract class ElementSerializer<T> {
    internal readonly List<T> items = new List<T>();

    public abstract T Deserialize(BinaryReader reader);

    public abstract void Serialize(BinaryWriter writer, T value);

    public abstract int ElementSize();
}
