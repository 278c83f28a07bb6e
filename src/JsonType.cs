namespace 破解会让电脑无限重启;

/// <summary>
/// Values follow declaration order from None = 0, so reordering changes any stored numbers.
/// </summary>
internal enum JsonType
{
    None,
    Object,
    Array,
    Constructor,
    Property,
    Comment,
    Integer,
    Float,
    String,
    Boolean,
    Null,
    Undefined,
    Date,
    Raw,
    Bytes,
    Guid,
    Uri,
    TimeSpan
}
