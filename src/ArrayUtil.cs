namespace 破解会让电脑无限重启;

internal static class ArrayUtil
{
    public static byte[] EnsureCapacity(byte[] buffer, int count)
    {
        if (buffer == null || buffer.Length < count)
        {
            buffer = new byte[count];
        }
        return buffer;
    }

    public static float[] EnsureCapacity(float[] buffer, int count)
    {
        if (buffer == null || buffer.Length < count)
        {
            buffer = new float[count];
        }
        return buffer;
    }
}
