/*
 * Whether a magnet card is physical (0) or virtual (1).
 */
namespace jalneLio.Service.Contracts.Data.Guests
{
    public enum MagnetCardType
    {
        Physical = 0,
        Virtual = 1
    }
}
