using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace Quarimex.Pos.Contracts.Data
{
    /// <summary>
    /// An external program the front saves, kept as sent; its id is read from the JSON.
    /// </summary>
    public class ExternalProgramData : RawJsonContent
    {
        [IgnoreDataMember]
        public Guid Id => JObject.Parse(Json).GetValue("id", StringComparison.OrdinalIgnoreCase).ToObject<Guid>();
    }
}
