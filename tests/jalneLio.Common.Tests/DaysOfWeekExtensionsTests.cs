/*
 * Checks that DaysOfWeek flags split into single days in flag order and join back, that None
 * splits to nothing, that DayOfWeek converts, and that None becomes null.
 */
using System;
using System.Linq;
using jalneLio.Common.Enums;
using Xunit;

namespace jalneLio.Common.Tests;

public class DaysOfWeekExtensionsTests
{
    [Fact]
    public void FlagsSplitAndJoinBack()
    {
        var days = DaysOfWeek.Monday | DaysOfWeek.Friday;
        var split = days.ToEnumerable().ToArray();
        Assert.Equal(new[] { DaysOfWeek.Monday, DaysOfWeek.Friday }, split);
        Assert.Equal(days, split.ToEnum());
        Assert.Empty(DaysOfWeek.None.ToEnumerable());
        Assert.Equal(DaysOfWeek.Sunday, DayOfWeek.Sunday.ToDaysOfWeek());
        // A nullable None maps to null rather than to a value holding no days.
        Assert.Null(((DaysOfWeek?)DaysOfWeek.None).ToNullable());
    }
}
