using Newtonsoft.Json;

namespace Quarimex.Pos.Contracts.Data
{
    /// <summary>
    /// A request or result of the front API: the JSON the front (or Main) sent, kept as it is and passed on unchanged.
    /// </summary>
    [JsonConverter(typeof(RawJsonContentConverter))]
    public abstract class RawJsonContent
    {
        public string Json { get; set; }
    }
}
