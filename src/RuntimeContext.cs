using System;
using System.Runtime.Serialization;

namespace 破解会让电脑无限重启;

/// <summary>
/// Serializer settings seen by FaultTrackingBase. TraceWriter may be null; RaiseError raises Error
/// for each failure not yet handled.
/// </summary>
internal sealed class RuntimeContext
{
    public TraceWriter TraceWriter;

    public Severity DefaultSeverity;

    private readonly StreamingContext streamingContext = new StreamingContext();

    public event EventHandler<PayloadEventArgs> Error;

    public StreamingContext GetContext()
    {
        return streamingContext;
    }

    public void RaiseError(PayloadEventArgs e)
    {
        Error?.Invoke(this, e);
    }
}
