using System;

namespace 破解会让电脑无限重启;

internal sealed class IntPtrValue : NodeHeader
{
    private IntPtr _value;

    public override object Value
    {
        get
        {
            return _value;
        }
        set
        {
            // Unboxing needs a boxed IntPtr exactly. Anything else throws InvalidCastException.
            _value = (IntPtr)value;
        }
    }

    public override int GetTypeCode()
    {
        return 0;
    }

    public IntPtr GetIntPtr()
    {
        return _value;
    }
}
