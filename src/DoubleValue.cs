namespace 破解会让电脑无限重启;

internal sealed class DoubleValue : NodeHeader
{
    private double _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed double exactly. A boxed float or int throws.
            _value = (double)value;
        }
    }

    public override int GetTypeCode()
    {
        return 22;
    }

    public double GetDouble()
    {
        return _value;
    }
}
