/*
 * Empty data contract for a license module; it declares no members.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.License
{
    [DataContract]
    public class LicenseModule
    {
    }
}
