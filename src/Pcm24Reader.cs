using NAudio.Wave;
using 破解会让电脑无限重启;

internal sealed class Pcm24Reader : SampleProvider
{
    private int position;

    private byte[] buffer;

    private int bytesInBuffer;

    public bool IsStereo24BitPcm(WaveFormat format)
    {
        if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 24)
        {
            return false;
        }
        return format.Channels == 2;
    }

    /// <summary>
    /// Each frame is 6 bytes: two channels of 3 bytes each. The stream may return fewer bytes than
    /// requested, and only the bytes returned are read back.
    /// </summary>
    public void LoadBlock(IWaveProvider stream, int frames)
    {
        int bytesNeeded = frames * 6;
        buffer = ArrayUtil.EnsureCapacity(buffer, bytesNeeded);
        bytesInBuffer = stream.Read(buffer, 0, bytesNeeded);
        position = 0;
    }

    public bool TryReadFrame(out float left, out float right)
    {
        if (position + 6 <= bytesInBuffer)
        {
            // The samples are little-endian. The sbyte cast sign-extends the top byte, and
            // dividing by 2^23 maps the value to [-1, 1). For example, 00 00 80 gives -1.0 and FF
            // FF 7F gives about 0.99999988.
            left = ((sbyte)buffer[position + 2] << 16 | (buffer[position + 1] << 8) | buffer[position]) / 8388608f;
            position += 3;
            right = ((sbyte)buffer[position + 2] << 16 | (buffer[position + 1] << 8) | buffer[position]) / 8388608f;
            position += 3;
            return true;
        }
        left = 0f;
        right = 0f;
        return false;
    }
}
