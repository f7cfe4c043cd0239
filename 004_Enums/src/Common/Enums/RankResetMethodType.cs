/*
 * Rank reset method: None, Reset or Lower, with None as zero.
 */
namespace jalneLio.Common.Enums;

public enum RankResetMethodType
{
    None = 0,
    Reset = 1,
    Lower = 2
}
