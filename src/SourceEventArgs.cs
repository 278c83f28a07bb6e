using System;

namespace 破解会让电脑无限重启;

internal sealed class SourceEventArgs : EventArgs
{
    private readonly SampleProvider2 source;

    public SourceEventArgs(SampleProvider2 source)
    {
        this.source = source;
    }

    public SampleProvider2 GetSource()
    {
        return source;
    }
}
