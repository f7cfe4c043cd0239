/*
 * Certificate binding request, kept as its original JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class BindCertificateRequest : RawJsonContent
    {
    }
}
