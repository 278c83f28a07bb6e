namespace 破解会让电脑无限重启;

internal sealed class BoolValue : NodeHeader
{
    private bool _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // An unboxing cast, so only a boxed bool is accepted. Anything else throws
            // InvalidCastException.
            _value = (bool)value;
        }
    }

    public override int GetTypeCode()
    {
        return 15;
    }

    public bool GetBool()
    {
        return _value;
    }
}
