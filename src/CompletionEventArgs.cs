using System;

namespace 破解会让电脑无限重启;

internal sealed class CompletionEventArgs : EventArgs
{
    private readonly Exception exception;

    /// <summary>
    /// A null exception stands for a stop without error, as SessionHost passes it.
    /// </summary>
    public CompletionEventArgs(Exception exception)
    {
        this.exception = exception;
    }

    public Exception GetException()
    {
        return exception;
    }
}
