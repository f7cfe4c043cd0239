/*
 * Carries a revision-based price list update: items grouped by key, the highest document revision,
 * and whether new data came back. The public constructor sets only revision and result, so
 * PriceListItems stays null until assigned.
 */
using System.Collections.Generic;
using Brarovo.Framework.Data;
using JetBrains.Annotations;

namespace Brarovo.Data
{
    [DataClass("PriceListItemsRevisionDto")]
    public class PriceListItemsRevisionDto
    {
        private Dictionary<PriceListItemKey, List<PriceListItem>> priceListItems;
        private int maxDocumentRevision;
        private RevisionUpdateResult result;

        /// <summary>
        /// Leaves all three fields at their defaults: null items, revision zero and SUCCESS, the
        /// enum's first value.
        /// </summary>
        protected PriceListItemsRevisionDto() 
        { }

        public PriceListItemsRevisionDto(int maxDocumentRevision, RevisionUpdateResult result)
        {
            this.maxDocumentRevision = maxDocumentRevision;
            this.result = result;
        }

        public Dictionary<PriceListItemKey, List<PriceListItem>> PriceListItems
        {
            get { return priceListItems; }
            set { priceListItems = value; }
        }

        public int MaxDocumentRevision
        {
            get { return maxDocumentRevision; }
            set { maxDocumentRevision = value; }
        }

        public RevisionUpdateResult Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
