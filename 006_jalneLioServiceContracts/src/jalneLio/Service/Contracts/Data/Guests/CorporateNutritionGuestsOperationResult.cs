/*
 * Outcome of an operation on the guests of a corporate nutrition program: how many guests were
 * requested, how many were affected, and the program's name.
 */
using System;
using System.Runtime.Serialization;


namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class CorporateNutritionGuestsOperationResult
    {
        /// <summary>
        /// Marked obsolete so that direct calls produce a warning; serializers and subclasses can
        /// still reach it.
        /// </summary>
        [Obsolete("For serialization only")]
        protected CorporateNutritionGuestsOperationResult()
        {
        }

        public CorporateNutritionGuestsOperationResult(int requestedGuestsCount, int affectedGuestsCount, string corporateNutritionProgramName)
        {
            RequestedGuestsCount = requestedGuestsCount;
            AffectedGuestsCount = affectedGuestsCount;
            CorporateNutritionProgramName = corporateNutritionProgramName;
        }

        [DataMember]
        public int RequestedGuestsCount { get; protected set; }

        [DataMember]
        public int AffectedGuestsCount { get; protected set; }

        [DataMember]
        public string CorporateNutritionProgramName { get; protected set; }
    }
}
