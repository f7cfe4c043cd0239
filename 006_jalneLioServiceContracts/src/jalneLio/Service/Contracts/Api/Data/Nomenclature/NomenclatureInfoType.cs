/*
 * Kinds of nomenclature item, with fixed numeric values for stored data.
 */
namespace jalneLio.Service.Contracts.Api.Data.Nomenclature
{
    public enum NomenclatureInfoType
    {
        Category = 0,
        Product = 1,
        Modifier = 2,
        Size = 3
    }
}
