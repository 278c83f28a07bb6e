namespace 破解会让电脑无限重启;

internal sealed class LongValue : NodeHeader
{
    private long _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed long exactly. A boxed int throws InvalidCastException.
            _value = (long)value;
        }
    }

    public override int GetTypeCode()
    {
        return 16;
    }

    public long GetLong()
    {
        return _value;
    }
}
