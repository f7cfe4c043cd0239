/*
 * Front monitoring data post, kept as raw JSON text.
 */
namespace Quarimex.Pos.Contracts.Data
{
    public class PostFrontMonitoringDataRequest : RawJsonContent
    {
    }
}
