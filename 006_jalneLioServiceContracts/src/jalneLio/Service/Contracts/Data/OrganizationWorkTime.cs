/*
 * Converts working hours between text such as "09:00-18:00" and a structured form. ConvertWorkTime
 * splits a semicolon-separated list and runs each part through Parse. ToString and ConvertTimeSpan
 * turn a value back into the same text form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class OrganizationWorkTime
    {
        /// <summary>
        /// "24:00" cannot pass the hh format, so the all-day case is matched as an exact literal,
        /// not parsed.
        /// </summary>
        private const string AllDayStr = "00:00-24:00";
        private const string DayOffStr = "00:00-00:00";

        /// <summary>
        /// The colon is escaped because TimeSpan custom formats treat it as a literal only when
        /// escaped. hh allows 00 to 23.
        /// </summary>
        private const string TimeFormat = "hh\\:mm";

        [DataMember(IsRequired = true)]
        public TimeSpan? From { get; set; }

        [DataMember(IsRequired = true)]
        public TimeSpan? To { get; set; }

        [DataMember(IsRequired = true)]
        public bool AllDay { get; set; }

        [DataMember(IsRequired = true)]
        public bool DayOff { get; set; }

        /// <summary>
        /// DayOff wins over AllDay if both are set. When either bound is missing the result is an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            if (DayOff)
            {
                return DayOffStr;
            }
            if (AllDay)
            {
                return AllDayStr;
            }

            if (!From.HasValue || !To.HasValue)
            {
                return String.Empty;
            }

            return ConvertTimeSpan(From) + "-" + ConvertTimeSpan(To);
        }

        /// <summary>
        /// "09:00-18:00;00:00-00:00" yields two entries. An empty part, as after a trailing ';',
        /// yields an entry with nothing set.
        /// </summary>
        public static OrganizationWorkTime[] ConvertWorkTime(string workTime)
        {
            if (string.IsNullOrEmpty(workTime))
            {
                return new OrganizationWorkTime[0];
            }

            return workTime.Split(';').Select(Parse).ToArray();
        }

        public static OrganizationWorkTime Parse(string val)
        {
            var workTime = new OrganizationWorkTime();

            if (String.IsNullOrEmpty(val))
            {
                return workTime;
            }

            if (val == DayOffStr)
            {
                workTime.DayOff = true;
                return workTime;
            }

            if (val == AllDayStr)
            {
                workTime.AllDay = true;
                return workTime;
            }

            // "09:00-18:00" splits into "09:00" and "18:00". Any other piece count leaves both
            // bounds null.
            var timeParts = val.Split('-');
            if (timeParts.Length != 2)
            {
                return workTime;
            }

            TimeSpan time;
            if (TimeSpan.TryParseExact(timeParts[0], TimeFormat, CultureInfo.InvariantCulture, out time))
            {
                workTime.From = time;
            }
            else
            {
                // If From fails, To is not tried.
                return workTime;
            }

            if (TimeSpan.TryParseExact(timeParts[1], TimeFormat, CultureInfo.InvariantCulture, out time))
            {
                workTime.To = time;
            }
            else
            {
                // Clears From so that a half-parsed range never survives. "08:00-24:00" ends with
                // both bounds null.
                workTime.From = null;
            }

            return workTime;

        }

        public static string ConvertTimeSpan(TimeSpan? time)
        {
            if (!time.HasValue)
            {
                return string.Empty;
            }

            // hh prints only the hours component, so 1 day 2 hours 30 minutes prints as "02:30".
            return time.Value.ToString(TimeFormat);
        }
    }

}
