/*
 * Small numeric helpers: decimal digit counting, hex digit formatting, null-aware min and max, and
 * a relative floating-point equality test.
 */
using System;

namespace 破解会让电脑无限重启;

internal static class NumberUtils
{
	public static int CountDigits(ulong x)
	{
		// Splitting at 10^10 first means at most about ten comparisons for any ulong. The largest
		// ulong has 20 digits, the final fallback.
		if (x < 10000000000uL)
		{
			if (x < 10)
			{
				return 1;
			}
			if (x < 100)
			{
				return 2;
			}
			if (x < 1000)
			{
				return 3;
			}
			if (x < 10000)
			{
				return 4;
			}
			if (x < 100000)
			{
				return 5;
			}
			if (x < 1000000)
			{
				return 6;
			}
			if (x < 10000000)
			{
				return 7;
			}
			if (x < 100000000)
			{
				return 8;
			}
			if (x < 1000000000)
			{
				return 9;
			}
			return 10;
		}
		if (x < 100000000000uL)
		{
			return 11;
		}
		if (x < 1000000000000uL)
		{
			return 12;
		}
		if (x < 10000000000000uL)
		{
			return 13;
		}
		if (x < 100000000000000uL)
		{
			return 14;
		}
		if (x < 1000000000000000uL)
		{
			return 15;
		}
		if (x < 10000000000000000uL)
		{
			return 16;
		}
		if (x < 100000000000000000uL)
		{
			return 17;
		}
		if (x < 1000000000000000000uL)
		{
			return 18;
		}
		if (x < 10000000000000000000uL)
		{
			return 19;
		}
		return 20;
	}

	public static char ToHexDigit(int hex)
	{
		// Values 10 to 15 map to lowercase 'a' to 'f'. For example, 11 gives 'b'.
		if (hex > 9)
		{
			return (char)(hex - 10 + 'a');
		}
		return (char)(hex + '0');
	}

	public static int? Min(int? val1, int? val2)
	{
		// A null argument counts as absent, so the other value wins, and two nulls give null.
		if (!val1.HasValue)
		{
			return val2;
		}
		if (!val2.HasValue)
		{
			return val1;
		}
		return Math.Min(val1.GetValueOrDefault(), val2.GetValueOrDefault());
	}

	public static int? Max(int? val1, int? val2)
	{
		if (!val1.HasValue)
		{
			return val2;
		}
		if (!val2.HasValue)
		{
			return val1;
		}
		return Math.Max(val1.GetValueOrDefault(), val2.GetValueOrDefault());
	}

	public static double? Max(double? val1, double? val2)
	{
		if (!val1.HasValue)
		{
			return val2;
		}
		if (!val2.HasValue)
		{
			return val1;
		}
		return Math.Max(val1.GetValueOrDefault(), val2.GetValueOrDefault());
	}

	public static bool AreApproximatelyEqual(double a, double b)
	{
		if (a == b)
		{
			return true;
		}
		// The tolerance is double machine epsilon scaled by the magnitudes plus 10, so values near
		// zero still get an absolute margin. For example, a = 1 and b = 1 + 1e-15 gives a
		// tolerance near 2.66e-15, so they count as equal.
		double tolerance = (Math.Abs(a) + Math.Abs(b) + 10.0) * 2.220446049250313E-16;
		double difference = a - b;
		return 0.0 - tolerance < difference && tolerance > difference;
	}
}
