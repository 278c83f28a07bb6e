using System.Collections.Generic;

namespace 破解会让电脑无限重启;

internal abstract class ElementFilter
{
    public abstract IEnumerable<JsonContainer> SelectElements(JsonContainer root, IEnumerable<JsonContainer> current, NodeContext context);

    /// <summary>
    /// The node after value in a depth-first walk below originalParent: container's first child
    /// when it has one, else the next sibling of value or of its nearest ancestor that has one.
    /// Null once the walk would leave originalParent.
    /// </summary>
    public static JsonContainer GetNextValue(JsonContainer originalParent, ContainerNode container, JsonContainer value)
    {
        if (container != null && container.First != null)
        {
            return container.First;
        }

        for (JsonContainer node = value; node != null && node != originalParent; node = node.Parent)
        {
            if (node.Next != null)
            {
                return node.Next;
            }
        }

        return null;
    }
}
