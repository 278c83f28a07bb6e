namespace 破解会让电脑无限重启;

internal static class StringFormatter
{
    public static bool IsNullOrEmpty(string s)
    {
        return string.IsNullOrEmpty(s);
    }

    public static bool StartsWith(string s, char c)
    {
        return s.Length > 0 && s[0] == c;
    }
}
