using System;
using System.Diagnostics;

namespace 破解会让电脑无限重启;

/// <summary>
/// Receives trace messages: khh() is the most detailed level it wants, khj writes one message.
/// </summary>
internal interface TraceWriter
{
    TraceLevel khh();

    void khj(TraceLevel level, string message, Exception ex);
}
