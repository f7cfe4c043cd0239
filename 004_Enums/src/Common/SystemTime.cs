/*
 * Static access to the current UTC time and the local time with its offset.
 */
using System;

namespace jalneLio.Common;

public static class SystemTime
{
    public static DateTime UtcNow => DateTime.UtcNow;

    public static DateTimeOffset NowOffset => DateTimeOffset.Now;
}
