using System;
using System.Runtime.Serialization;

namespace 破解会让电脑无限重启;

/// <summary>
/// Serializer settings seen by FaultTrackingBase: rlj the trace writer (may be null), pnh the
/// default severity, and the Error event raised by pos for each failure not yet handled.
/// </summary>
internal sealed class RuntimeContext
{
    public TraceWriter rlj;

    public Severity pnh;

    private readonly StreamingContext streamingContext = new StreamingContext();

    public event EventHandler<PayloadEventArgs> Error;

    public StreamingContext ncw()
    {
        return streamingContext;
    }

    public void pos(PayloadEventArgs e)
    {
        Error?.Invoke(this, e);
    }
}
