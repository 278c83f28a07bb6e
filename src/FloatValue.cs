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
            _value = (float)value;
        }
    }

    public override int dme()
    {
        return 14;
    }

    public float cve()
    {
        return _value;
    }
}
