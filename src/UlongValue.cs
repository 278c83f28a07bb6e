namespace 破解会让电脑无限重启;

internal sealed class UlongValue : NodeHeader
{
    private object _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            _value = value;
        }
    }

    public override int GetTypeCode()
    {
        return 7;
    }

    public object GetObject()
    {
        return _value;
    }
}
