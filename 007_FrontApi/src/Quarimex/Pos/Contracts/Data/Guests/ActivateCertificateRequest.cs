/*
 * Certificate activation request, kept as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class ActivateCertificateRequest : RawJsonContent
    {
    }
}
