using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace midaRex.Pos.Synchronization.Helpers
{
    /// <summary>
    /// Picks log files by the date in their names (rolled files end with .yyyy-MM-dd; the current file has none and is today's).
    /// </summary>
    public class LogSearcher
    {
        private static readonly Regex DatePattern = new Regex(@"\d{4}-\d{2}-\d{2}");
        private readonly DateTime dateStart;
        private readonly DateTime dateEnd;

        public LogSearcher(DateTime dateStart, DateTime dateEnd)
        {
            // Times are dropped, so both bounds are inclusive whole days.
            this.dateStart = dateStart.Date;
            this.dateEnd = dateEnd.Date;
        }

        public bool IsZip(string fileName)
        {
            return fileName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) && IsLogWithinDates(fileName);
        }

        public bool IsLogWithinDates(string fileName)
        {
            var match = DatePattern.Match(fileName);
            // Only the first yyyy-MM-dd match counts. ParseExact throws on an impossible date such
            // as month 13.
            var date = match.Success ? DateTime.ParseExact(match.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture) : DateTime.Today;
            return date >= dateStart && date <= dateEnd;
        }
    }
}
