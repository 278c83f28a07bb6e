namespace 破解会让电脑无限重启;

internal static class IntegrityCheck
{
    public static long fdp()
    {
        return 0L;
    }
}
