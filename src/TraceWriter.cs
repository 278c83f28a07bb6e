using System;
using System.Diagnostics;

namespace 破解会让电脑无限重启;

/// <summary>
/// Receives trace messages: GetLevelFilter() is the most detailed level it wants, Trace writes one
/// message.
/// </summary>
internal interface TraceWriter
{
    TraceLevel GetLevelFilter();

    void Trace(TraceLevel level, string message, Exception ex);
}
