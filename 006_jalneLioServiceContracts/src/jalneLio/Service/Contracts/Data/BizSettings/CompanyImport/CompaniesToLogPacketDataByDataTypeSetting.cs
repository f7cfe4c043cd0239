/*
 * Pairs a company id with a string naming data types.
 */
namespace jalneLio.Service.Contracts.Data.BizSettings.CompanyImport
{
    public class CompaniesToLogPacketDataByDataTypeSetting
    {
        public int CompanyId { get; set; }
        public string DataTypesString { get; set; }
    }
}
