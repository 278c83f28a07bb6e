using System.Diagnostics;

namespace 破解会让电脑无限重启;

internal sealed class DebugLog
{
    /// <summary>
    /// Conditional removes calls, and the evaluation of their arguments, from builds without DEBUG.
    /// </summary>
    [Conditional("DEBUG")]
    public static void LogDebug(string message)
    {
    }
}
