using Xunit;

namespace 破解会让电脑无限重启;

public class ValueNodeTests
{
    /// <summary>
    /// Checks that Assign returns the target itself and copies the attribute, so each case only
    /// needs to compare the value.
    /// </summary>
    private static short AssignShort(NodeHeader source)
    {
        source.SetAttribute("src");
        ShortValue target = new ShortValue();
        Assert.Same(target, target.Assign(source));
        Assert.Equal("src", target.GetAttribute());
        return target.GetValue();
    }

    [Fact]
    public void ShortValueAssignConvertsByTypeCode()
    {
        Assert.Equal(1, AssignShort(new BoolValue { Value = true }));
        Assert.Equal(200, AssignShort(new ByteValue { Value = (byte)200 }));
        Assert.Equal(1234, AssignShort(new LongValue { Value = 1234L }));
        // 12.7 truncates to 12; it is not rounded to 13.
        Assert.Equal(12, AssignShort(new DoubleValue { Value = 12.7 }));
        Assert.Equal(65, AssignShort(new CharValue { Value = 'A' }));
        // A UlongValue holds text, so "-321" is parsed, and the negative result must survive.
        Assert.Equal(-321, AssignShort(new UlongValue { Value = "-321" }));
    }

    [Fact]
    public void StringValueAssignFromStringAndUlong()
    {
        StringValue target = new StringValue();
        StringValue text = new StringValue { Value = "abc" };
        text.SetAttribute("one");
        target.Assign(text);
        Assert.Equal("abc", target.GetText());
        Assert.Equal("one", target.GetAttribute());

        UlongValue other = new UlongValue { Value = "xyz" };
        other.SetAttribute("two");
        target.Assign(other);
        Assert.Equal("xyz", target.Value);
        Assert.Equal("two", target.GetAttribute());
    }

    [Fact]
    public void AssignRefusesUnknownTypeCode()
    {
        // Any exception type passes.
        Assert.ThrowsAny<System.Exception>(() => new ShortValue().Assign(new StringValue()));
        Assert.ThrowsAny<System.Exception>(() => new StringValue().Assign(new ShortValue()));
    }

    [Fact]
    public void ShortValueSetConvertsNumbersAndText()
    {
        ShortValue node = new ShortValue();
        node.Value = 5;
        Assert.Equal((short)5, node.Value);
        node.Value = 70000L;
        // 70000 does not fit in a short and wraps modulo 65536: 70000 - 65536 = 4464.
        Assert.Equal((short)4464, node.Value);
        node.Value = -7.9;
        // Doubles truncate toward zero, so -7.9 becomes -7 rather than -8.
        Assert.Equal((short)-7, node.Value);
        node.Value = "123";
        Assert.Equal((short)123, node.Value);
    }

    [Fact]
    public void CloneKeepsValueAndAttribute()
    {
        ShortValue number = new ShortValue { Value = 42 };
        number.SetAttribute("n");
        ShortValue numberCopy = Assert.IsType<ShortValue>(number.Clone());
        Assert.NotSame(number, numberCopy);
        Assert.Equal((short)42, numberCopy.GetValue());
        Assert.Equal("n", numberCopy.GetAttribute());

        StringValue text = new StringValue { Value = "t" };
        text.SetAttribute("s");
        StringValue textCopy = Assert.IsType<StringValue>(text.Clone());
        Assert.NotSame(text, textCopy);
        Assert.Equal("t", textCopy.GetText());
        Assert.Equal("s", textCopy.GetAttribute());
    }
}
