namespace 破解会让电脑无限重启;

internal sealed class FallbackOptions
{
    /// <summary>
    /// Null means no severity was given.
    /// </summary>
    public Severity? Severity;

    public Severity? GetSeverity()
    {
        return Severity;
    }
}
