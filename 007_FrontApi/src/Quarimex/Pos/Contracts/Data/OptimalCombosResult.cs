/*
 * Result of GetOptimalCombos, held as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class OptimalCombosResult : RawJsonContent
    {
    }
}
