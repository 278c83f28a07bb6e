using System;

namespace 破解会让电脑无限重启;

internal sealed class PayloadEventArgs : EventArgs
{
    private readonly object currentObject;

    private readonly EventSource source;

    /// <summary>
    /// errorContext is what GetSource returns.
    /// </summary>
    public PayloadEventArgs(object currentObject, EventSource errorContext)
    {
        this.currentObject = currentObject;
        source = errorContext;
    }

    public EventSource GetSource()
    {
        return source;
    }
}
