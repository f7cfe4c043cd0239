/*
 * Stages of archiving a company, stored in one byte, starting at New.
 */
namespace jalneLio.Common.Enums;

public enum ArchivingCompanyStatus : byte
{
    New = 0,
    InProgress = 1,
    Completed = 2,
    Failed = 3,
    Aborted = 4,
}
