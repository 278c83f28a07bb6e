using System;

namespace 破解会让电脑无限重启;

internal sealed class StringValue : NodeHeader
{
    private string _text;

    public string GetText()
    {
        return _text;
    }

    public void SetText(string text)
    {
        _text = text;
    }

    public override object Value
    {
        get
        {
            return GetText();
        }
        set
        {
            SetText((string)value);
        }
    }

    public override int GetTypeCode()
    {
        return 10;
    }

    public override NodeHeader Assign(NodeHeader source)
    {
        SetAttribute(source.GetAttribute());
        switch (source.GetTypeCode())
        {
            case 7:
                SetText((string)((UlongValue)source).GetObject());
                break;
            case 10:
                SetText(((StringValue)source).GetText());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override NodeHeader Clone()
    {
        StringValue copy = new StringValue();
        copy.SetText(_text);
        copy.SetAttribute(GetAttribute());
        return copy;
    }
}
