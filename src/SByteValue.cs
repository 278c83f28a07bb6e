namespace 破解会让电脑无限重启;

internal sealed class SByteValue : NodeHeader
{
    private sbyte _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed sbyte exactly. A boxed int throws InvalidCastException.
            _value = (sbyte)value;
        }
    }

    public override int GetTypeCode()
    {
        return 17;
    }

    public sbyte GetSByteValue()
    {
        return _value;
    }
}
