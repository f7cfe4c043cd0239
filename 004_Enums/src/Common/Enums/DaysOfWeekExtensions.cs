/*
 * Converts between a DaysOfWeek bit set, sequences of single days and System.DayOfWeek.
 * ToEnumerable splits Monday|Friday into Monday and Friday, and ToEnum ORs them back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace jalneLio.Common.Enums;

public static class DaysOfWeekExtensions
{
    /// <summary>
    /// Built once, and Enum.GetValues sorts by value, so days come out Sunday first.
    /// </summary>
    private static readonly DaysOfWeek[] Values = Enum.GetValues(typeof(DaysOfWeek))
        .Cast<DaysOfWeek>()
        .ToArray();

    /// <summary>
    /// Keeps each member whose bits are all in value. None would always match, so it is left out.
    /// </summary>
    public static IEnumerable<DaysOfWeek> ToEnumerable(this DaysOfWeek value) =>
        Values
            .Where(item => item != DaysOfWeek.None && item == (value & item));
    
    /// <summary>
    /// An empty sequence gives None.
    /// </summary>
    public static DaysOfWeek ToEnum(this IEnumerable<DaysOfWeek> flags) =>
        flags.Aggregate(DaysOfWeek.None, (current, f) => current | f);
    
    public static DaysOfWeek? ToNullable(this DaysOfWeek? days) => days == DaysOfWeek.None ? null : days;

    public static DaysOfWeek ToDaysOfWeek(this DayOfWeek dayOfWeek)
    {
        return dayOfWeek switch
        {
            DayOfWeek.Monday => DaysOfWeek.Monday,
            DayOfWeek.Tuesday => DaysOfWeek.Tuesday,
            DayOfWeek.Wednesday => DaysOfWeek.Wednesday,
            DayOfWeek.Thursday => DaysOfWeek.Thursday,
            DayOfWeek.Friday => DaysOfWeek.Friday,
            DayOfWeek.Saturday => DaysOfWeek.Saturday,
            DayOfWeek.Sunday => DaysOfWeek.Sunday,
            _ => throw new ArgumentOutOfRangeException(nameof(dayOfWeek), dayOfWeek, "Unexpected day of week.")
        };
    }

    /// <summary>
    /// day &amp; (day - 1) clears the lowest set bit, so any remainder means several days, e.g. 6
    /// &amp; 5 = 4 throws.
    /// </summary>
    private static DaysOfWeek SingleToEnum(this DaysOfWeek day)
    {
        if (day == DaysOfWeek.None) throw new InvalidOperationException("Unexpected daysOfWeek " + day);
        if ((day & (day - 1)) != 0)
            throw new ArgumentException($"Parameter contains more than one value: {day}.", nameof(day));
        return day;
    }
}
