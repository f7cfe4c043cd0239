/*
 * Certificate info answer, returned to the front as raw JSON.
 */
namespace Quarimex.Pos.Contracts.Data.Guests
{
    public class CertificateInfoResult : RawJsonContent
    {
    }
}
