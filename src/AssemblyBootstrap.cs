using System.IO;

namespace 破解会让电脑无限重启;

/// <summary>
/// Entry point of the virtualized method bodies. Those bodies live in a resource that is not part
/// of the source, so there is no resource stream and every call through the host fails.
/// </summary>
internal static class AssemblyBootstrap
{
    private static readonly BootstrapHost host = new BootstrapHost();

    public static BootstrapHost GetHost()
    {
        return host;
    }

    public static Stream GetResourceStream()
    {
        return null;
    }
}
