using System.Collections.Generic;
using 破解会让电脑无限重启;

internal sealed class NamedElementSelector : ElementFilter
{
    internal string ElementName;

    public NamedElementSelector(string name)
    {
        ElementName = name;
    }

    /// <summary>
    /// A null name yields each input item and then every value the walk reaches. Otherwise only the
    /// values of elements whose name matches are yielded, not the elements themselves.
    /// </summary>
    public override IEnumerable<JsonContainer> SelectElements(JsonContainer root, IEnumerable<JsonContainer> current, NodeContext context)
    {
        foreach (JsonContainer item in current)
        {
            if (ElementName == null)
            {
                yield return item;
            }
            JsonContainer value = item;
            while (true)
            {
                value = ElementFilter.GetNextValue(item, value as ContainerNode, value);
                if (value == null)
                {
                    break;
                }
                ElementNode element = value as ElementNode;
                if (element != null)
                {
                    if (element.GetName() == ElementName)
                    {
                        yield return element.Value;
                    }
                }
                else if (ElementName == null)
                {
                    yield return value;
                }
            }
        }
    }
}
