namespace 破解会让电脑无限重启;

/// <summary>
/// A property of an object: a name and a single child, its value.
/// </summary>
internal sealed class ElementNode : ContainerNode
{
    private readonly string name;

    public ElementNode(string name, JsonContainer value)
        : base(JsonType.Property)
    {
        this.name = name;
        Add(value);
    }

    public JsonContainer Value
    {
        get
        {
            return First;
        }
    }

    public string GetName()
    {
        return name;
    }
}
