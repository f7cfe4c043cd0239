/*
 * Guest check-in mode; Online is zero, so it is the default.
 */
namespace jalneLio.Common.Enums;

public enum GuestsCheckinMode
{
    Online = 0,
    Offline = 1
}
