namespace 破解会让电脑无限重启;

internal enum FormatTag : ushort
{
    Pcm = 1,
    IeeeFloat = 3
}
