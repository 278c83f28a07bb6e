namespace 破解会让电脑无限重启;

/// <summary>
/// No members. Instances carry no data.
/// </summary>
internal sealed class NamedEntryItem {
}
