using System;
using System.Diagnostics;

namespace 破解会让电脑无限重启;

/// <summary>
/// Receives trace messages up to the most detailed level that GetLevelFilter() gives.
/// </summary>
internal interface TraceWriter
{
    TraceLevel GetLevelFilter();

    void Trace(TraceLevel level, string message, Exception ex);
}
