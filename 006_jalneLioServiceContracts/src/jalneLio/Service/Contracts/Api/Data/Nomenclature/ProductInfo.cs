/*
 * Data contract with no members; it serializes as an empty object.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Api.Data.Nomenclature
{
    [DataContract]
    public class ProductInfo
    {
    }
}
