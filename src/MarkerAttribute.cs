using System;

namespace 破解会让电脑无限重启;

/// <summary>
/// Allowed only on parameters.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
internal sealed class MarkerAttribute : Attribute
{
}
