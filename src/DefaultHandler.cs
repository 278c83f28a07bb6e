namespace 破解会让电脑无限重启;

/// <summary>
/// Adds nothing to FaultTrackingBase beyond passing the context on.
/// </summary>
internal sealed class DefaultHandler : FaultTrackingBase
{
    public DefaultHandler(RuntimeContext context)
        : base(context)
    {
    }
}
