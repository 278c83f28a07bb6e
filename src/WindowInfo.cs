namespace 破解会让电脑无限重启;

internal readonly struct WindowInfo
{
    private readonly string productName;

    public WindowInfo(string productName)
    {
        this.productName = productName;
    }

    public string GetProductName()
    {
        return productName;
    }
}
