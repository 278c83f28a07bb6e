namespace 破解会让电脑无限重启;

/// <summary>
/// A constructor call such as new Date(0); the arguments are its children.
/// </summary>
internal sealed class JsonConstructor : ContainerNode
{
    public JsonConstructor(string name)
        : base(JsonType.Constructor)
    {
        Name = name;
    }

    public string Name { get; }
}
