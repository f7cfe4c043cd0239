/*
 * Returns a constant name for each of the four members. Any other value falls back to ToString,
 * which gives its number, e.g. (TimeZoneSource)7 gives "7".
 */
namespace jalneLio.Common.Enums;

public static class TimeZoneSourceExtension
{
    public static string ToName(this TimeZoneSource source)
    {
        return source switch
        {
            TimeZoneSource.Default => nameof(TimeZoneSource.Default),
            TimeZoneSource.Company => nameof(TimeZoneSource.Company),
            TimeZoneSource.Organization => nameof(TimeZoneSource.Organization),
            TimeZoneSource.FixedTimeZone => nameof(TimeZoneSource.FixedTimeZone),
            _ => source.ToString()
        };
    }
}
