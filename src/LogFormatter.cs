namespace 破解会让电脑无限重启;

internal static class LogFormatter
{
    /// <summary>
    /// Appends the path, then the line and position when lineInfo knows them.
    /// </summary>
    public static string FormatMessage(IJsonReader lineInfo, string path, string message)
    {
        string text = string.Concat(message, " Path: ", path);
        if (lineInfo != null && lineInfo.HasLineInfo())
        {
            text = string.Concat(text, ", line ", lineInfo.GetLineNumber().ToString(), ", position ", lineInfo.GetLinePosition().ToString());
        }

        return string.Concat(text, ".");
    }
}
