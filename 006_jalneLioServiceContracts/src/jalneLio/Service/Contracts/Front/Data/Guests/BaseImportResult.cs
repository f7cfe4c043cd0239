/*
 * Empty data-contract base for guest import results.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Front.Data.Guests
{
    [DataContract]
    public class BaseImportResult
    {
    }
}
