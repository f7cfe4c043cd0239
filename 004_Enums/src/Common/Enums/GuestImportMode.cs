/*
 * How guests are imported: scheduled batches, real-time batches or single real-time records.
 */
namespace jalneLio.Common.Enums;

public enum GuestImportMode
{
    ScheduledBatched = 0,
    RealTimeBatched = 1,
    RealTimeSingle = 2,
}
