/*
 * Supplies a connection string builder; it is obtained through IVendorSpecificFactory.
 */
using System.Data.Common;

namespace jalneLio.Common.Domain.DAL
{
    public interface IConnectionStringHelper
    {
        DbConnectionStringBuilder GetBuilder();
    }
}
