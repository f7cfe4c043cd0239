/*
 * Request for optimal combos, carried as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class GetOptimalCombosRequest : RawJsonContent
    {
    }
}
