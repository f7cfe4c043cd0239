/*
 * Maps each of the seven TransitionStatus members to its name through nameof. Unlike
 * TimeZoneSource.ToName, any other value, e.g. (TransitionStatus)9, throws
 * ArgumentOutOfRangeException rather than falling back to ToString. A new member therefore needs
 * its own arm here.
 */
using System;

namespace jalneLio.Common.Enums;

public static class TransitionStatusExtensions
{
    public static string ToName(this TransitionStatus status)
    {
        return status switch
        {
            TransitionStatus.None => nameof(TransitionStatus.None),
            TransitionStatus.MovingToNetwork => nameof(TransitionStatus.MovingToNetwork),
            TransitionStatus.Deleting => nameof(TransitionStatus.Deleting),
            TransitionStatus.Exporting => nameof(TransitionStatus.Exporting),
            TransitionStatus.Importing => nameof(TransitionStatus.Importing),
            TransitionStatus.Exported => nameof(TransitionStatus.Exported),
            TransitionStatus.Imported => nameof(TransitionStatus.Imported),
            _ => throw new ArgumentOutOfRangeException(nameof(status), status, null),
        };
    }
}
