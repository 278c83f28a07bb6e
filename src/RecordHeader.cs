namespace 破解会让电脑无限重启;

internal sealed class RecordHeader {
    private readonly int capacity;
    private int position;
    private long timestamp;

    public RecordHeader(int capacity, int position, long timestamp) {
        this.capacity = capacity;
        SetPosition(position);
        SetTimestamp(timestamp);
    }

    public int GetCapacity() {
        return capacity;
    }

    /// <summary>
    /// Takes the four bytes of capacity in machine byte order and decodes them as UTF-8. Zero
    /// bytes become NUL characters and invalid sequences become U+FFFD.
    /// </summary>
    public string GetLabel() {
        return System.Text.Encoding.UTF8.GetString(System.BitConverter.GetBytes(GetCapacity()));
    }

    public int GetPosition() {
        return position;
    }

    private void SetPosition(int value) {
        position = value;
    }

    public long GetTimestamp() {
        return timestamp;
    }

    private void SetTimestamp(long value) {
        timestamp = value;
    }
}
