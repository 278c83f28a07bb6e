using System;

namespace 破解会让电脑无限重启;

internal abstract class NodeHeader
{
    private string _attribute;

    public abstract object Value { get; set; }

    /// <summary>Type code that Assign switches on.</summary>
    public abstract int GetTypeCode();

    public string GetAttribute()
    {
        return _attribute;
    }

    public void SetAttribute(string attribute)
    {
        _attribute = attribute;
    }

    /// <summary>
    /// A shallow copy: the attribute string and any object held in Value are shared.
    /// </summary>
    public virtual NodeHeader Clone()
    {
        return (NodeHeader)MemberwiseClone();
    }

    public virtual NodeHeader Assign(NodeHeader source)
    {
        // Throws unless a subclass overrides it.
        throw new NotSupportedException();
    }
}
