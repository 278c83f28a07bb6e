namespace 破解会让电脑无限重启;

internal sealed class UIntValue : NodeHeader
{
    private uint _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            _value = (uint)value;
        }
    }

    public override int GetTypeCode()
    {
        return 13;
    }

    public uint GetUInt()
    {
        return _value;
    }
}
