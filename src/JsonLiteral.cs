namespace 破解会让电脑无限重启;

internal sealed class JsonLiteral : JsonContainer
{
    /// <summary>
    /// The value and its JsonType are set once and never checked against each other.
    /// </summary>
    public JsonLiteral(object value, JsonType type)
        : base(type)
    {
        Value = value;
    }

    public object Value { get; }
}
