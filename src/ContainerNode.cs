namespace 破解会让电脑无限重启;

/// <summary>
/// A node with children kept as a linked list: rjl is the first child, rjm the last, and each
/// child's rji leads to the next. Objects and arrays are plain ContainerNodes of that type.
/// </summary>
internal class ContainerNode : JsonContainer
{
    public ContainerNode(JsonType type)
        : base(type)
    {
    }

    public JsonContainer rjl { get; private set; }

    public JsonContainer rjm { get; private set; }

    /// <summary>
    /// Appends child as the last child and sets its parent. The child must not belong to another
    /// container.
    /// </summary>
    public void Add(JsonContainer child)
    {
        child.rjh = this;
        if (rjm == null)
        {
            rjl = child;
        }
        else
        {
            rjm.rji = child;
        }

        rjm = child;
    }
}
