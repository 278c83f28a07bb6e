using System;
using System.IO;

namespace 破解会让电脑无限重启;

internal sealed class BootstrapHost
{
    /// <summary>
    /// Discards the result; like ExecuteWithResult, it always throws.
    /// </summary>
    public void Execute(Stream resource, string key, object[] args)
    {
        ExecuteWithResult(resource, key, args);
    }

    public object ExecuteWithResult(Stream resource, string key, object[] args)
    {
        // Always throws NotSupportedException naming key.
        throw new NotSupportedException("The body of virtualized method '" + key + "' lives in a resource that is not part of this build.");
    }
}
