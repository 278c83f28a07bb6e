using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace 破解会让电脑无限重启;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class AppResources
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal static ResourceManager GetResourceManager()
	{
		if (resourceManager == null)
		{
			resourceManager = new ResourceManager(StringDecryptor.GetString(217911180), typeof(AppResources).Assembly);
		}
		return resourceManager;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}
}
