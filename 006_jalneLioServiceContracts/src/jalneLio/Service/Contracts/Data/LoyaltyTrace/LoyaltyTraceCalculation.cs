/*
 * Root of a loyalty calculation trace, holding a list of program traces.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.LoyaltyTrace
{
    [DataContract]
    public sealed class LoyaltyTraceCalculation
    {
        /// <summary>
        /// Starts with an empty list, so Programs is not null after default construction.
        /// </summary>
        public LoyaltyTraceCalculation()
        {
            Programs = new List<ProgramTrace>();
        }

        /// <summary>
        /// Stores the caller's list reference as given.
        /// </summary>
        public LoyaltyTraceCalculation(IList<ProgramTrace> programs)
        {
            Programs = programs;
        }

        [DataMember(Name = "programs")]
        public IList<ProgramTrace> Programs { get; set; }
    }
}
