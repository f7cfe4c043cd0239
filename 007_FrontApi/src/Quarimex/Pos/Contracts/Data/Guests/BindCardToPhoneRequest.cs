/*
 * Request binding a card to a phone, carried as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class BindCardToPhoneRequest : RawJsonContent
    {
    }
}
