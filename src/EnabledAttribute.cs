/*
 * Marks a class or interface, at most once, with one boolean flag that is set in the constructor
 * and can be changed later.
 */
using System;

namespace 破解会让电脑无限重启;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
internal sealed class EnabledAttribute : ActivationInfo
{
	private bool enabled;

	public bool Enabled
	{
		get
		{
			return enabled;
		}
		set
		{
			enabled = value;
		}
	}

	public EnabledAttribute(bool enabled)
	{
		this.enabled = enabled;
	}
}
