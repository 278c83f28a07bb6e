namespace 破解会让电脑无限重启;

internal static class JsonTokenHelpers {
    /// <summary>
    /// Constructor tokens count as container boundaries alongside objects and arrays.
    /// </summary>
    internal static bool IsEndToken(Newtonsoft.Json.JsonToken token) {
        switch (token) {
            case Newtonsoft.Json.JsonToken.EndObject:
            case Newtonsoft.Json.JsonToken.EndArray:
            case Newtonsoft.Json.JsonToken.EndConstructor:
                return true;
            default:
                return false;
        }
    }

    internal static bool IsStartToken(Newtonsoft.Json.JsonToken token) {
        switch (token) {
            case Newtonsoft.Json.JsonToken.StartObject:
            case Newtonsoft.Json.JsonToken.StartArray:
            case Newtonsoft.Json.JsonToken.StartConstructor:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Null, Undefined, Date and Bytes count as primitive values. PropertyName, Comment, Raw
    /// and None do not.
    /// </summary>
    internal static bool IsPrimitiveToken(Newtonsoft.Json.JsonToken token) {
        switch (token) {
            case Newtonsoft.Json.JsonToken.Integer:
            case Newtonsoft.Json.JsonToken.Float:
            case Newtonsoft.Json.JsonToken.String:
            case Newtonsoft.Json.JsonToken.Boolean:
            case Newtonsoft.Json.JsonToken.Null:
            case Newtonsoft.Json.JsonToken.Undefined:
            case Newtonsoft.Json.JsonToken.Date:
            case Newtonsoft.Json.JsonToken.Bytes:
                return true;
            default:
                return false;
        }
    }
}
