/*
 * Carries a menu report's current and next price lists, both created empty with the object and
 * never replaced.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.Data {
    [DataClass("MenuReport")]
    public class MenuReport {
        [NotNull,HasDefaultValue]
        private readonly List<PriceListDto> currentPrices = new List<PriceListDto>();

        [NotNull,HasDefaultValue]
        private readonly List<PriceListDto> nextPrices = new List<PriceListDto>();

        /// <summary>
        /// Returns the live list itself, so callers change entries in place rather than assigning a
        /// new list.
        /// </summary>
        [NotNull]
        public List<PriceListDto> CurrentPrices {
            get { return currentPrices; }
        }

        [NotNull]
        public List<PriceListDto> NextPrices {
            get { return nextPrices; }
        }
    }
}
