using System;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

internal sealed class SourceEventArgs : EventArgs
{
    private readonly ISampleProvider source;

    public SourceEventArgs(ISampleProvider source)
    {
        this.source = source;
    }

    public ISampleProvider GetSource()
    {
        return source;
    }
}
