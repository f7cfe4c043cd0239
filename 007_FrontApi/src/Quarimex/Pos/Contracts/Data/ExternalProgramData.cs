using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quarimex.Pos.Contracts.Data
{
    /// <summary>
    /// An external program the front saves: its id, the rest kept as sent.
    /// </summary>
    public class ExternalProgramData
    {
        public Guid Id { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Content { get; set; }
    }
}
