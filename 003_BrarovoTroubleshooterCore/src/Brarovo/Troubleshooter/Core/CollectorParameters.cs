/*
 * Holds the date range a data collection covers; CollectData fills it from the request's FromDate
 * and ToDate.
 */
using System;

namespace Brarovo.Troubleshooter.Core
{
    public sealed class CollectorParameters
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }

        public CollectorParameters() { }

        public CollectorParameters(DateTime dateFrom, DateTime dateTo)
        {
            DateFrom = dateFrom;
            DateTo = dateTo;
        }
    }
}
