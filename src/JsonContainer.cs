namespace 破解会让电脑无限重启;

/// <summary>
/// A node of an in-memory JSON tree. Parent and Next are set when the node is added to a
/// ContainerNode.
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

    public JsonContainer Next { get; internal set; }

    public ContainerNode Parent { get; internal set; }

    /// <summary>
    /// Property names joined by '.', and [index] for the items of arrays and constructors, from
    /// the root down to this node: a.b[0].
    /// </summary>
    public string GetPath()
    {
        string path = string.Empty;
        // Parts are prepended: a '.' goes in front of a name that already follows, not of an index.
        bool startsWithName = false;
        for (JsonContainer node = this; node != null; node = node.Parent)
        {
            string part;
            ElementNode element = node as ElementNode;
            if (element != null)
            {
                part = element.GetName();
            }
            else if (node.Parent != null && (node.Parent.Type == JsonType.Array || node.Parent.Type == JsonType.Constructor))
            {
                part = string.Concat("[", IndexOf(node.Parent, node).ToString(), "]");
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
        for (JsonContainer item = parent.First; item != child; item = item.Next)
        {
            index++;
        }

        return index;
    }

    bool IJsonReader.HasLineInfo()
    {
        return false;
    }

    int IJsonReader.GetLineNumber()
    {
        return 0;
    }

    int IJsonReader.GetLinePosition()
    {
        return 0;
    }
}
