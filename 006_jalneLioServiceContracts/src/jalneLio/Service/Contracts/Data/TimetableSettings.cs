/*
 * Schedule definition made of a mode plus weekday, day-of-month and annual day and month values.
 * The full constructor stores every value whatever the mode, and nothing here checks ranges, so a
 * month of 13 is kept as given.
 */
using System.Runtime.Serialization;
using jalneLio.Common.Enums;


namespace jalneLio.Service.Contracts.Data
{
	[DataContract]
	public class TimetableSettings
    {
        /// <summary>
        /// The explicit numbers fix each mode's integer value, so reordering the members does not
        /// change them.
        /// </summary>
        public enum TimetableMode
        {
            Daily = 0,
            Weekly = 1,
            Monthly = 2,
            Annually = 3
        }

        public TimetableSettings()
        { }
        
        public TimetableSettings(
            TimetableMode mode, 
            DaysOfWeek daysOfWeek, 
            int dayOfMonth, 
            int annuallyDay, 
            int annuallyMonth)
        {
            Mode = mode;
            DaysOfWeek = daysOfWeek;
            SelectedDayOfMonth = dayOfMonth;
            AnnuallyDay = annuallyDay;  
            AnnuallyMonth = annuallyMonth;
        }

		[DataMember]
		public TimetableMode Mode { get; set; }

		[DataMember]
		public int SelectedDayOfMonth { get; set; }

		[DataMember]
		public DaysOfWeek DaysOfWeek { get; set; }

		[DataMember]
		public int AnnuallyDay { get; set; }

		[DataMember]
		public int AnnuallyMonth { get; set; }
	}
}
