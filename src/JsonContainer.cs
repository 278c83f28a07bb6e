namespace 破解会让电脑无限重启;

/// <summary>
/// A node of an in-memory JSON tree. rjh is the parent and rji the next sibling; both are set
/// when the node is added to a ContainerNode.
/// </summary>
internal abstract class JsonContainer : IJsonReader
{
    private readonly JsonType type;

    protected JsonContainer(JsonType type)
    {
        this.type = type;
    }

    public JsonType Type
    {
        get
        {
            return type;
        }
    }

    public JsonContainer rji { get; internal set; }

    public ContainerNode rjh { get; internal set; }

    /// <summary>
    /// Property names joined by '.', and [index] for the items of arrays and constructors, from
    /// the root down to this node: a.b[0].
    /// </summary>
    public string lpf()
    {
        string path = string.Empty;
        // Parts are prepended: a '.' goes in front of a name that already follows, not of an index.
        bool startsWithName = false;
        for (JsonContainer node = this; node != null; node = node.rjh)
        {
            string part;
            ElementNode element = node as ElementNode;
            if (element != null)
            {
                part = element.GetName();
            }
            else if (node.rjh != null && (node.rjh.Type == JsonType.Array || node.rjh.Type == JsonType.Constructor))
            {
                part = string.Concat("[", IndexOf(node.rjh, node).ToString(), "]");
            }
            else
            {
                continue;
            }

            path = startsWithName ? string.Concat(part, ".", path) : string.Concat(part, path);
            startsWithName = element != null;
        }

        return path;
    }

    private static int IndexOf(ContainerNode parent, JsonContainer child)
    {
        int index = 0;
        for (JsonContainer item = parent.rjl; item != child; item = item.rji)
        {
            index++;
        }

        return index;
    }

    bool IJsonReader.krg()
    {
        return false;
    }

    int IJsonReader.krh()
    {
        return 0;
    }

    int IJsonReader.kri()
    {
        return 0;
    }
}
