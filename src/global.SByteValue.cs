using 破解会让电脑无限重启;

internal sealed class SByteValue : NodeHeader
{
    private int _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // The unboxing cast needs a boxed int; any other boxed type throws
            // InvalidCastException.
            _value = (int)value;
        }
    }

    public override int GetTypeCode()
    {
        return 3;
    }

    public int GetInt()
    {
        return _value;
    }
}
