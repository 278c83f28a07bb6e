namespace 破解会让电脑无限重启;

internal static class IntegrityCheck
{
    /// <summary>
    /// Always returns 0.
    /// </summary>
    public static long Compute()
    {
        return 0L;
    }
}
