using System;

namespace 破解会让电脑无限重启;

internal sealed class ShortValue : NodeHeader
{
    private short _value;

    public short GetValue()
    {
        return _value;
    }

    public void SetValue(short value)
    {
        _value = value;
    }

    public override object Value
    {
        get
        {
            return GetValue();
        }
        set
        {
            if (value is int)
            {
                SetValue((short)(int)value);
            }
            else if (value is long)
            {
                SetValue((short)(long)value);
            }
            else if (value is ushort)
            {
                SetValue((short)(ushort)value);
            }
            else if (value is uint)
            {
                SetValue((short)(uint)value);
            }
            else if (value is ulong)
            {
                SetValue((short)(ulong)value);
            }
            else if (value is float)
            {
                SetValue((short)(float)value);
            }
            else if (value is double)
            {
                SetValue((short)(double)value);
            }
            else
            {
                SetValue(Convert.ToInt16(value));
            }
        }
    }

    public override int GetTypeCode()
    {
        return 26;
    }

    public override NodeHeader Clone()
    {
        ShortValue copy = new ShortValue();
        copy.SetValue(_value);
        copy.SetAttribute(GetAttribute());
        return copy;
    }

    public override NodeHeader Assign(NodeHeader source)
    {
        SetAttribute(source.GetAttribute());

        switch (source.GetTypeCode())
        {
            case 15:
                SetValue(Convert.ToByte(((BoolValue)source).GetBool()));
                break;
            case 12:
                SetValue(((ByteValue)source).GetByte());
                break;
            case 17:
                SetValue(((SByteValue)source).GetSByteValue());
                break;
            case 26:
                SetValue(((ShortValue)source).GetValue());
                break;
            case 1:
                SetValue((short)((CharValue)source).GetChar());
                break;
            case 13:
                SetValue((short)((UIntValue)source).GetUInt());
                break;
            case 19:
                SetValue(Convert.ToInt16(((ObjectValue)source).GetObject()));
                break;
            case 16:
                SetValue((short)((LongValue)source).GetLong());
                break;
            case 3:
                SetValue((short)((global::SByteValue)source).GetInt());
                break;
            case 14:
                SetValue((short)((FloatValue)source).GetFloat());
                break;
            case 8:
                SetValue((short)((global::BoolValue)source).GetInt());
                break;
            case 22:
                SetValue((short)((DoubleValue)source).GetDouble());
                break;
            case 0:
                SetValue((short)(int)((IntPtrValue)source).GetIntPtr());
                break;
            case 7:
                SetValue(Convert.ToInt16(((UlongValue)source).GetObject()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
