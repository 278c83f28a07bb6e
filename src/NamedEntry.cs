namespace 破解会让电脑无限重启;

internal sealed class NamedEntry {
    internal ushort code;
    internal ushort revision;
    private string name;
    private amk[] entries;

    public string GetName() {
        return name;
    }

    public void SetName(string value) {
        name = value;
    }

    public amk[] GetEntries() {
        return entries;
    }

    public void SetEntries(amk[] value) {
        entries = value;
    }

    public override string ToString() {
        return GetName();
    }
}
