namespace 破解会让电脑无限重启;

internal static class ArrayUtil
{
    /// <summary>
    /// Returns the same array if it holds at least count items, with its contents kept.
    /// </summary>
    public static T[] EnsureCapacity<T>(T[] buffer, int count)
    {
        if (buffer == null || buffer.Length < count)
        {
            // A new array is empty: old contents are not copied.
            buffer = new T[count];
        }
        return buffer;
    }
}
