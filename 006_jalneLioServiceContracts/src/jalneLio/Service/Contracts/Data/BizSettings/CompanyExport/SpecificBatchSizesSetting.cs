/*
 * Pairs a company id with the batch size set for it.
 */
namespace jalneLio.Service.Contracts.Data.BizSettings.CompanyExport
{
    public class SpecificBatchSizesSetting
    {
        public int CompanyId { get; set; }
        public int BatchSize { get; set; }
    }
}
