/*
 * Turns an in-memory JsonContainer tree into a forward-only token stream. Read starts at the root,
 * then ReadInto steps into a container's first child, ReadOver moves to the next sibling, and
 * SetEnd emits a container's end token. SetToken maps each node's type to the token and value the
 * base class reports. The current and parent fields together carry the position between calls.
 * Line information comes from the current node, and Path prefixes the base path with the tree's
 * own location.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace 破解会让电脑无限重启;

internal sealed class JsonTokenReader : JsonWriterBase, IJsonReader
{
    private readonly JsonContainer root;

    /// <summary>
    /// Null means the path is computed from the root on the first Path call. An empty string given
    /// to the constructor stays empty and turns the prefix off.
    /// </summary>
    private string initialPath;

    /// <summary>
    /// The container most recently entered or closed. When it equals current, the end token of
    /// current has already been emitted, so Read moves past it instead of entering it again.
    /// </summary>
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
    /// While GetState() is Start, the first call yields the root and any repeat returns false.
    /// After that, current being null means the read has finished.
    /// </summary>
    public override bool Read()
    {
        // Trace for a root object holding one property a with value 1. The first call gives
        // StartObject for the root. ReadInto then gives PropertyName, and ReadInto on the property
        // gives Integer. ReadOver on the literal reaches SetEnd for the property, which has no end
        // token, so it moves over the property to SetEnd for the root and gives EndObject with
        // parent set to the root. On the next call parent equals current, so ReadOver reaches the
        // root and returns false.
        if (GetState() != State.Start)
        {
            if (current == null)
            {
                return false;
            }

            ContainerNode container = current as ContainerNode;
            if (container == null || parent == container)
            {
                return ReadOver(current);
            }

            return ReadInto(container);
        }

        if (current == root)
        {
            return false;
        }

        current = root;
        SetToken(current);
        return true;
    }

    private bool ReadOver(JsonContainer token)
    {
        // The root has no siblings to visit, so passing over it always ends the read.
        if (token == root)
        {
            return ReadToEnd();
        }

        JsonContainer next = token.Next;
        // A null next, a next equal to the token itself, or the token being its parent's Last all
        // end the sibling run, so the parent's end token comes next. With no parent, the read
        // ends.
        if (next == null || next == token || token == token.Parent.Last)
        {
            if (token.Parent == null)
            {
                return ReadToEnd();
            }

            return SetEnd(token.Parent);
        }

        current = next;
        SetToken(current);
        return true;
    }

    private bool ReadToEnd()
    {
        // Clearing current makes every later Read return false at once.
        current = null;
        SetToken(JsonToken.None);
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
            // A property has no closing token of its own. SetEnd then moves straight past it to
            // its sibling or to its parent's end.
            case JsonType.Property:
                return null;
        }

        // Only container types have end tokens; any other type throws.
        throw JsonErrorFactory.CreateArgumentOutOfRangeException(StringDecryptor.GetString(217970615), container.Type, StringDecryptor.GetString(217956972));
    }

    private bool ReadInto(ContainerNode container)
    {
        JsonContainer first = container.First;
        if (first == null)
        {
            // An empty container yields its start token and then, on the next call, its end token:
            // [] reads as StartArray, then EndArray.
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
            SetToken(endToken.GetValueOrDefault());
            // Setting both current and parent to the container marks it closed, so the following
            // Read passes over it.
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
                SetToken(JsonToken.StartObject);
                return;
            case JsonType.Array:
                SetToken(JsonToken.StartArray);
                return;
            case JsonType.Constructor:
                SetToken(JsonToken.StartConstructor, ((JsonConstructor)node).Name);
                return;
            case JsonType.Property:
                SetToken(JsonToken.PropertyName, ((ElementNode)node).GetName());
                return;
            case JsonType.Comment:
                SetToken(JsonToken.Comment, ((JsonLiteral)node).Value);
                return;
            case JsonType.Integer:
                SetToken(JsonToken.Integer, ((JsonLiteral)node).Value);
                return;
            case JsonType.Float:
                SetToken(JsonToken.Float, ((JsonLiteral)node).Value);
                return;
            case JsonType.String:
                SetToken(JsonToken.String, ((JsonLiteral)node).Value);
                return;
            case JsonType.Boolean:
                SetToken(JsonToken.Boolean, ((JsonLiteral)node).Value);
                return;
            case JsonType.Null:
                SetToken(JsonToken.Null, ((JsonLiteral)node).Value);
                return;
            case JsonType.Undefined:
                SetToken(JsonToken.Undefined, ((JsonLiteral)node).Value);
                return;
            case JsonType.Date:
                {
                    object value = ((JsonLiteral)node).Value;
                    // A DateTime value is formatted with GetDateTimeZoneHandling() before it
                    // becomes the token value; any other value passes through unchanged.
                    if (value is DateTime dateTime)
                    {
                        value = DateFormatter.ApplyTimeZoneHandling(dateTime, GetDateTimeZoneHandling());
                    }

                    SetToken(JsonToken.Date, value);
                    return;
                }
            case JsonType.Raw:
                SetToken(JsonToken.Raw, ((JsonLiteral)node).Value);
                return;
            case JsonType.Bytes:
                SetToken(JsonToken.Bytes, ((JsonLiteral)node).Value);
                return;
            case JsonType.Guid:
                // Guid, Uri and TimeSpan values have no token type of their own and are reported
                // as String tokens. A null value becomes a null string.
                SetToken(JsonToken.String, SafeToString(((JsonLiteral)node).Value));
                return;
            case JsonType.Uri:
                {
                    object value = ((JsonLiteral)node).Value;
                    Uri uri = value as Uri;
                    // A Uri keeps its OriginalString. Any other value falls back to ToString.
                    SetToken(JsonToken.String, uri != null ? uri.OriginalString : SafeToString(value));
                    return;
                }
            case JsonType.TimeSpan:
                SetToken(JsonToken.String, SafeToString(((JsonLiteral)node).Value));
                return;
        }

        // A node type with no case above throws instead of producing a token.
        throw JsonErrorFactory.CreateArgumentOutOfRangeException(StringDecryptor.GetString(217970615), node.Type, StringDecryptor.GetString(217956938));
    }

    private string SafeToString(object value)
    {
        if (value == null)
        {
            return null;
        }

        return value.ToString();
    }

    bool IJsonReader.HasLineInfo()
    {
        if (GetState() == State.Start)
        {
            return false;
        }

        // current is null once the read has ended, which gives false here and 0 from the two
        // position methods. Before the first Read, the Start state gives the same answers.
        IJsonReader lineInfo = current;
        return lineInfo != null && lineInfo.HasLineInfo();
    }

    int IJsonReader.GetLineNumber()
    {
        if (GetState() == State.Start)
        {
            return 0;
        }

        IJsonReader lineInfo = current;
        if (lineInfo != null)
        {
            return lineInfo.GetLineNumber();
        }

        return 0;
    }

    int IJsonReader.GetLinePosition()
    {
        if (GetState() == State.Start)
        {
            return 0;
        }

        IJsonReader lineInfo = current;
        if (lineInfo != null)
        {
            return lineInfo.GetLinePosition();
        }

        return 0;
    }

    /// <summary>
    /// Prefixes the relative path with initialPath, which is computed from the root on first use
    /// when none was given. An index path is joined directly: "a.b" plus "[0]" gives "a.b[0]". Any
    /// other path is joined with a separator. When IsNullOrEmpty holds for the relative path,
    /// initialPath is returned alone.
    /// </summary>
    [SpecialName]
    public override string Path()
    {
        string text = base.Path();
        if (initialPath == null)
        {
            // Computed once and cached, so later moves through the tree do not change the prefix.
            initialPath = root.GetPath();
        }

        if (!StringFormatter.IsNullOrEmpty(initialPath))
        {
            if (StringFormatter.IsNullOrEmpty(text))
            {
                return initialPath;
            }

            if (StringFormatter.StartsWith(text, '['))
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
