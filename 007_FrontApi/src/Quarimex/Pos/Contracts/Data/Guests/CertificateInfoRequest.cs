/*
 * Certificate info request, passed along as its JSON text.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class CertificateInfoRequest : RawJsonContent
    {
    }
}
