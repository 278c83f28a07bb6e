using 破解会让电脑无限重启;

internal sealed class BoolValue : NodeHeader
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
            _value = (int)value;
        }
    }

    public override int GetTypeCode()
    {
        return 8;
    }

    public int GetInt()
    {
        return _value;
    }
}
