namespace 破解会让电脑无限重启;

internal sealed class NamedEntry {
    /// <summary>
    /// code and revision are internal fields, written directly without accessors.
    /// </summary>
    internal ushort code;
    internal ushort revision;
    private string name;
    private NamedEntryItem[] entries;

    public string GetName() {
        return name;
    }

    public void SetName(string value) {
        name = value;
    }

    public NamedEntryItem[] GetEntries() {
        return entries;
    }

    public void SetEntries(NamedEntryItem[] value) {
        entries = value;
    }

    /// <summary>
    /// Returns null while no name has been set.
    /// </summary>
    public override string ToString() {
        return GetName();
    }
}
