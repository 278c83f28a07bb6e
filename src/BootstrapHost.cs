using System;
using System.IO;

namespace 破解会让电脑无限重启;

internal sealed class BootstrapHost
{
    public void cfz(Stream resource, string key, object[] args)
    {
        ciy(resource, key, args);
    }

    public object ciy(Stream resource, string key, object[] args)
    {
        throw new NotSupportedException("The body of virtualized method '" + key + "' lives in a resource that is not part of this build.");
    }
}
