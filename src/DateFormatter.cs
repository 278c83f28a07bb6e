using Newtonsoft.Json;
using System;

namespace 破解会让电脑无限重启;

internal static class DateFormatter
{
    /// <summary>
    /// Local and Utc convert a value of the other kind and label an Unspecified one without
    /// shifting it. Unspecified drops the kind; RoundtripKind keeps the value as it is.
    /// </summary>
    public static DateTime ApplyTimeZoneHandling(DateTime value, DateTimeZoneHandling timeZone)
    {
        switch (timeZone)
        {
            case DateTimeZoneHandling.Local:
                if (value.Kind == DateTimeKind.Utc)
                {
                    return value.ToLocalTime();
                }

                return DateTime.SpecifyKind(value, DateTimeKind.Local);
            case DateTimeZoneHandling.Utc:
                if (value.Kind == DateTimeKind.Local)
                {
                    return value.ToUniversalTime();
                }

                return DateTime.SpecifyKind(value, DateTimeKind.Utc);
            case DateTimeZoneHandling.Unspecified:
                return DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
            default:
                return value;
        }
    }
}
