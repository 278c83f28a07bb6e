using System.Collections.Generic;
using System.IO;

namespace 破解会让电脑无限重启;

internal abstract class aay<T> {
    internal readonly List<T> iuc = new List<T>();

    public abstract T Deserialize(BinaryReader reader);

    public abstract void Serialize(BinaryWriter writer, T value);

    public abstract int ElementSize();
}
