/*
 * Throws ArgumentNullException, naming the given parameter, when an argument is null.
 */
using System;

namespace 破解会让电脑无限重启;

internal static class Guards
{
	public static void RequireNotNull([Marker] object argument, string paramName)
	{
		if (argument == null)
		{
			throw new ArgumentNullException(paramName);
		}
	}
}
