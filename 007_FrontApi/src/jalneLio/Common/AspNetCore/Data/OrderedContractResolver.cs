/*
 * Reorders the properties Json.NET finds for a type: those with an explicit Order come first by
 * that number, the rest after, and within equal order base-class members precede derived ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace jalneLio.Common.AspNetCore.Data
{
    /// <summary>
    /// Writes properties in their declared order (JsonProperty.Order first), base class members before derived ones.
    /// </summary>
    public class OrderedContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, memberSerialization)
                .OrderBy(p => p.Order ?? int.MaxValue)
                .ThenBy(p => Depth(p.DeclaringType))
                .ToList();
        }

        private static int Depth(Type type)
        {
            var depth = 0;
            // Counts the type and each ancestor, so object gives 1 and a direct subclass of object
            // gives 2; OrderBy is stable, so ties keep Json.NET's order.
            for (var t = type; t != null; t = t.BaseType)
            {
                depth++;
            }
            return depth;
        }
    }
}
