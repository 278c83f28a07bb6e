namespace 破解会让电脑无限重启;

internal sealed class FloatValue : NodeHeader
{
    private float _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed float exactly. A boxed double throws InvalidCastException.
            _value = (float)value;
        }
    }

    public override int GetTypeCode()
    {
        return 14;
    }

    public float GetFloat()
    {
        return _value;
    }
}
