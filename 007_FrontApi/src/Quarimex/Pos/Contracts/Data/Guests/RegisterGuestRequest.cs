/*
 * Guest registration request, kept as the JSON the front sent.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class RegisterGuestRequest : RawJsonContent
    {
    }
}
