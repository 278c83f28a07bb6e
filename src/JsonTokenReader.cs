using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace 破解会让电脑无限重启;

/// <summary>
/// Walks an in-memory JSON tree depth-first and yields the token sequence a text reader would. This
/// includes end tokens for objects, arrays and constructors.
/// </summary>
internal sealed class JsonTokenReader : JsonWriterBase, IJsonReader
{
    private readonly JsonContainer root;

    private string initialPath;

    private JsonContainer parent;

    private JsonContainer current;

    public JsonContainer CurrentToken
    {
        get
        {
            return current;
        }
    }

    public JsonTokenReader(JsonContainer node)
    {
        Guards.RequireNotNull(node, StringDecryptor.GetString(217961388));
        root = node;
    }

    public JsonTokenReader(JsonContainer node, string source)
        : this(node)
    {
        initialPath = source;
    }

    /// <summary>
    /// While npe() is zero, the first call yields the root and any repeat returns false. After
    /// that, current being null means the read has finished.
    /// </summary>
    public override bool Read()
    {
        if ((int)npe() != 0)
        {
            if (current == null)
            {
                return false;
            }

            ContainerNode container = current as ContainerNode;
            // Leaf nodes, and containers whose end token was just emitted (parent equals the
            // container), move on to the next sibling. Other containers are entered.
            if (container == null || (object)parent == (object)container)
            {
                return ReadOver(current);
            }

            return ReadInto(container);
        }

        if ((object)current == (object)root)
        {
            return false;
        }

        current = root;
        SetToken(current);
        return true;
    }

    private bool ReadOver(JsonContainer token)
    {
        // Finishing the root always ends the read, even if the root node has siblings.
        if ((object)token == (object)root)
        {
            return ReadToEnd();
        }

        JsonContainer next = token.rji;
        // A null next, a next equal to the token itself, or the token being its parent's rjm all
        // end the sibling run, so the parent's end token comes next. With no parent, the read
        // ends.
        if (next == null || (object)next == (object)token || (object)token == (object)token.rjh.rjm)
        {
            if (token.rjh == null)
            {
                return ReadToEnd();
            }

            return SetEnd(token.rjh);
        }

        current = next;
        SetToken(current);
        return true;
    }

    /// <summary>
    /// Sets the token to None. Later Reads keep returning false because current is null.
    /// </summary>
    private bool ReadToEnd()
    {
        current = null;
        nql(JsonToken.None);
        return false;
    }

    private JsonToken? GetEndToken(ContainerNode container)
    {
        switch (container.Type)
        {
            case JsonType.Object:
                return JsonToken.EndObject;
            case JsonType.Array:
                return JsonToken.EndArray;
            case JsonType.Constructor:
                return JsonToken.EndConstructor;
            case JsonType.Property:
                // Properties have no end token; SetEnd then steps past the property to its next
                // sibling.
                return null;
        }

        throw JsonErrorFactory.jrb(StringDecryptor.GetString(217970615), container.Type, StringDecryptor.GetString(217956972));
    }

    private bool ReadInto(ContainerNode container)
    {
        JsonContainer first = container.rjl;
        // An empty container yields its end token right after its start: {} gives StartObject,
        // then EndObject.
        if (first == null)
        {
            return SetEnd(container);
        }

        SetToken(first);
        current = first;
        parent = container;
        return true;
    }

    private bool SetEnd(ContainerNode container)
    {
        JsonToken? endToken = GetEndToken(container);
        if (endToken.HasValue)
        {
            nql(endToken.GetValueOrDefault());
            // Pointing both current and parent at the container records that its end was emitted.
            // The next Read therefore steps over it instead of entering it again.
            current = container;
            parent = container;
            return true;
        }

        return ReadOver(container);
    }

    private void SetToken(JsonContainer node)
    {
        switch (node.Type)
        {
            case JsonType.Object:
                nql(JsonToken.StartObject);
                return;
            case JsonType.Array:
                nql(JsonToken.StartArray);
                return;
            case JsonType.Constructor:
                nql(JsonToken.StartConstructor, ((JsonConstructor)(object)node).rgq);
                return;
            case JsonType.Property:
                nql(JsonToken.PropertyName, ((ElementNode)(object)node).GetName());
                return;
            case JsonType.Comment:
                nql(JsonToken.Comment, ((JsonLiteral)node).Value);
                return;
            case JsonType.Integer:
                nql(JsonToken.Integer, ((JsonLiteral)node).Value);
                return;
            case JsonType.Float:
                nql(JsonToken.Float, ((JsonLiteral)node).Value);
                return;
            case JsonType.String:
                nql(JsonToken.String, ((JsonLiteral)node).Value);
                return;
            case JsonType.Boolean:
                nql(JsonToken.Boolean, ((JsonLiteral)node).Value);
                return;
            case JsonType.Null:
                nql(JsonToken.Null, ((JsonLiteral)node).Value);
                return;
            case JsonType.Undefined:
                nql(JsonToken.Undefined, ((JsonLiteral)node).Value);
                return;
            case JsonType.Date:
                {
                    object value = ((JsonLiteral)node).Value;
                    // A DateTime value is formatted with npj() before it becomes the token value;
                    // any other value passes through unchanged.
                    if (value is DateTime dateTime)
                    {
                        value = DateFormatter.mie(dateTime, npj());
                    }

                    nql(JsonToken.Date, value);
                    return;
                }
            case JsonType.Raw:
                nql(JsonToken.Raw, ((JsonLiteral)node).Value);
                return;
            case JsonType.Bytes:
                nql(JsonToken.Bytes, ((JsonLiteral)node).Value);
                return;
            // Guid, Uri and TimeSpan values all surface as String tokens. A null value gives a
            // null string.
            case JsonType.Guid:
                nql(JsonToken.String, SafeToString(((JsonLiteral)node).Value));
                return;
            case JsonType.Uri:
                {
                    object value = ((JsonLiteral)node).Value;
                    Uri uri = value as Uri;
                    // A Uri keeps its original text rather than its normalised ToString form.
                    nql(JsonToken.String, uri != null ? uri.OriginalString : SafeToString(value));
                    return;
                }
            case JsonType.TimeSpan:
                nql(JsonToken.String, SafeToString(((JsonLiteral)node).Value));
                return;
        }

        throw JsonErrorFactory.jrb(StringDecryptor.GetString(217970615), node.Type, StringDecryptor.GetString(217956938));
    }

    private string SafeToString(object value)
    {
        if (value == null)
        {
            return null;
        }

        return value.ToString();
    }

    /// <summary>
    /// Line info comes from the current node, and only once reading has started; otherwise the
    /// answer is false or 0.
    /// </summary>
    bool IJsonReader.krg()
    {
        if ((int)npe() == 0)
        {
            return false;
        }

        IJsonReader lineInfo = current;
        return lineInfo != null && lineInfo.krg();
    }

    int IJsonReader.krh()
    {
        if ((int)npe() == 0)
        {
            return 0;
        }

        IJsonReader lineInfo = current;
        if (lineInfo != null)
        {
            return lineInfo.krh();
        }

        return 0;
    }

    int IJsonReader.kri()
    {
        if ((int)npe() == 0)
        {
            return 0;
        }

        IJsonReader lineInfo = current;
        if (lineInfo != null)
        {
            return lineInfo.kri();
        }

        return 0;
    }

    /// <summary>
    /// Prefixes the relative path with initialPath, which is computed from the root on first use
    /// when none was given. An index path is joined directly: "a.b" plus "[0]" gives "a.b[0]". Any
    /// other path is joined with a separator. When nxy holds for the relative path, initialPath is
    /// returned alone.
    /// </summary>
    [SpecialName]
    public override string Path()
    {
        string text = base.Path();
        if (initialPath == null)
        {
            initialPath = root.lpf();
        }

        if (!StringFormatter.nxy(initialPath))
        {
            if (StringFormatter.nxy(text))
            {
                return initialPath;
            }

            if (StringFormatter.nyn(text, '['))
            {
                text = string.Concat(initialPath, text);
            }
            else
            {
                text = string.Concat(initialPath, StringDecryptor.GetString(217937779), text);
            }
        }

        return text;
    }
}
