using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace 破解会让电脑无限重启;

/// <summary>
/// Base of the token readers, despite its name. A subclass's Read() reports each token through
/// SetToken, which records the token and its value and keeps the path of the current token.
/// </summary>
internal abstract class JsonWriterBase
{
    internal enum State
    {
        Start,
        Started
    }

    private readonly List<Scope> scopes = new List<Scope>();

    private State state;

    private JsonToken token;

    private object value;

    public abstract bool Read();

    public State GetState()
    {
        return state;
    }

    public DateTimeZoneHandling GetDateTimeZoneHandling()
    {
        return DateTimeZoneHandling.RoundtripKind;
    }

    protected void SetToken(JsonToken newToken)
    {
        SetToken(newToken, null);
    }

    /// <summary>
    /// Start tokens open a scope and end tokens close it. A property name is kept on the
    /// enclosing object's scope, and each item inside an array or constructor moves its index on.
    /// </summary>
    protected void SetToken(JsonToken newToken, object newValue)
    {
        token = newToken;
        value = newValue;
        if (token != JsonToken.None)
        {
            state = State.Started;
        }

        Scope top = scopes.Count > 0 ? scopes[scopes.Count - 1] : null;
        switch (token)
        {
            case JsonToken.StartObject:
            case JsonToken.StartArray:
            case JsonToken.StartConstructor:
                if (top != null && top.IsList)
                {
                    top.Index++;
                }

                scopes.Add(new Scope(token != JsonToken.StartObject));
                break;
            case JsonToken.EndObject:
            case JsonToken.EndArray:
            case JsonToken.EndConstructor:
                if (top != null)
                {
                    scopes.RemoveAt(scopes.Count - 1);
                }

                break;
            case JsonToken.PropertyName:
                if (top != null && !top.IsList)
                {
                    top.Name = (string)value;
                }

                break;
            case JsonToken.None:
            case JsonToken.Comment:
                break;
            default:
                if (top != null && top.IsList)
                {
                    top.Index++;
                }

                break;
        }
    }

    /// <summary>
    /// The path of the current token below the first token read, such as a.b[0]; empty at the
    /// top level.
    /// </summary>
    public virtual string Path()
    {
        StringBuilder path = new StringBuilder();
        foreach (Scope scope in scopes)
        {
            if (scope.IsList)
            {
                if (scope.Index >= 0)
                {
                    path.Append('[').Append(scope.Index).Append(']');
                }
            }
            else if (scope.Name != null)
            {
                if (path.Length > 0)
                {
                    path.Append('.');
                }

                path.Append(scope.Name);
            }
        }

        return path.ToString();
    }

    private sealed class Scope
    {
        internal readonly bool IsList;

        internal string Name;

        internal int Index = -1;

        internal Scope(bool isList)
        {
            IsList = isList;
        }
    }
}
