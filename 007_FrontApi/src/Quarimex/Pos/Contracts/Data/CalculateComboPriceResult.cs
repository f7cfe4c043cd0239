/*
 * Result of CheckAndGetComboPrice, held as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class CalculateComboPriceResult : RawJsonContent
    {
    }
}
