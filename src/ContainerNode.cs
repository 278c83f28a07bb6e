namespace 破解会让电脑无限重启;

/// <summary>
/// A node with children kept as a linked list: First is the first child, Last the last, and each
/// child's Next leads to the next. Objects and arrays are plain ContainerNodes of that type.
/// </summary>
internal class ContainerNode : JsonContainer
{
    public ContainerNode(JsonType type)
        : base(type)
    {
    }

    public JsonContainer First { get; private set; }

    public JsonContainer Last { get; private set; }

    /// <summary>
    /// Appends child as the last child and sets its parent. The child must not belong to another
    /// container.
    /// </summary>
    public void Add(JsonContainer child)
    {
        child.Parent = this;
        if (Last == null)
        {
            First = child;
        }
        else
        {
            Last.Next = child;
        }

        Last = child;
    }
}
