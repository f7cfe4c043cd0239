/*
 * Warning state of a nomenclature item; None is zero and the default.
 */
namespace jalneLio.Service.Contracts.Api.Data.Nomenclature
{
    public enum NomenclatureWarningType
    {
        None = 0,
        Deleted = 1
    }
}
