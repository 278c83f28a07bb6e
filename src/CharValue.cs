namespace 破解会让电脑无限重启;

internal sealed class CharValue : NodeHeader
{
    private char _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed char exactly. Any other type throws InvalidCastException.
            _value = (char)value;
        }
    }

    public override int GetTypeCode()
    {
        return 1;
    }

    public char GetChar()
    {
        return _value;
    }
}
