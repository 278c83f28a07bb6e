using System;

namespace 破解会让电脑无限重启;

internal static class JsonErrorFactory
{
    /// <summary>
    /// Wraps the constructor so callers get the exception back rather than having it thrown.
    /// </summary>
    public static ArgumentOutOfRangeException CreateArgumentOutOfRangeException(string paramName, object actualValue, string message)
    {
        return new ArgumentOutOfRangeException(paramName, actualValue, message);
    }
}
