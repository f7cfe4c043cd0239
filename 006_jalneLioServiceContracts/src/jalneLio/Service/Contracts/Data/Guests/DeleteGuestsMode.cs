/*
 * Guest-deletion scope: All (0) or Anonymized (1).
 */
namespace jalneLio.Service.Contracts.Data.Guests
{
    public enum DeleteGuestsMode
    {
        All = 0,
        Anonymized = 1
    }
}
