namespace 破解会让电脑无限重启;

internal sealed class ByteValue : NodeHeader
{
    private byte _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed byte exactly. A boxed int throws InvalidCastException.
            _value = (byte)value;
        }
    }

    public override int GetTypeCode()
    {
        return 12;
    }

    public byte GetByte()
    {
        return _value;
    }
}
