/*
 * Describes one message subscription as a WCF data contract: who owns it, the email, SMS, wallet
 * push and webhook content it sends, its active period, its repeat schedule, its guest category
 * filters and its send counters. It holds no logic. Every member is a plain property except the
 * guest category id list, which has an explicit backing field. Members marked required must be
 * present in incoming data or deserialization fails. The others take their type's default when
 * absent.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.MessageSubscription
{
	[DataContract]
	public class MessagesSubscription
	{

		#region MessagesSubscription

		/// <summary>
		/// Not required, so an absent id arrives as Guid.Empty.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid Id { get; set; }

        /// <summary>
        /// Required, so incoming data without a legal entity element is rejected during
        /// deserialization, unlike the optional organization and network below.
        /// </summary>
        [DataMember(IsRequired = true)]
        public LegalEntity LegalEntity { get; set; }

        [DataMember(IsRequired = false)]
        public Organization Organization { get; set; }

        [DataMember(IsRequired = false)]
        public Network Network { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string EmailTemplate { get; set; }

        [DataMember(IsRequired = false)]
        public string EmailSubject { get; set; }

		[DataMember(IsRequired = false)]
		public string SmsTemplate { get; set; }

		/// <summary>
		/// A non-nullable enum that is optional on the wire, so an absent value becomes the enum's
		/// zero value rather than null.
		/// </summary>
		[DataMember(IsRequired = false)]
		public WalletNotificationType WalletNotificationType { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? WebHookSubscriptionId { get; set; }

        [DataMember(IsRequired = false)]
        public string WebHookTemplate { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime StartDate { get; set; }

        [DataMember(IsRequired = false)]
		public bool IsAnyGuestsBinded { get; set; }

        /// <summary>
        /// Nullable, so a subscription can have no end date, while StartDate above is required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? EndDate { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = false)]
		public string Creator { get; set; }

		/// <summary>
		/// The counters below are plain ints that are not required, so missing values read as zero.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int WalletPushCount { get; set; }

		[DataMember(IsRequired = false)]
		public int SmsCount { get; set; }

        [DataMember(IsRequired = false)]
        public int WebHookCount { get; set; }

        [DataMember(IsRequired = false)]
        public int EmailsCount { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime WhenCreated { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime? LastEmailDate { get; set; }

		[DataMember(IsRequired = false)]
		public DateTime? LastSmsDate { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime? LastPushDate { get; set; }

        [DataMember(IsRequired = false)]
        public int SubscribersCount { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The schedule fields below are all nullable, so each can be left unset. Nothing here
        /// checks that they match the chosen repeat type or lie within calendar ranges.
        /// </summary>
        [DataMember(IsRequired = false)]
        public RepeatType? RepeatType { get; set; }

        [DataMember(IsRequired = false)]
        public int? DayOfMonth { get; set; }

        [DataMember(IsRequired = false)]
        public DaysOfWeek? DaysOfWeek { get; set; }

        [DataMember(IsRequired = false)]
        public int? DayAnnually { get; set; }

        [DataMember(IsRequired = false)]
        public int? MonthAnnually { get; set; }

        [DataMember(IsRequired = false)]
        public TimeSpan? SendingTime { get; set; }

        [DataMember(IsRequired = false)]
        public int? PreventDuplicatesDaysCount { get; set; }

        [DataMember(IsRequired = false)]
        public int? RelevantForHours { get; set; }

        [DataMember(IsRequired = false)]
        public int? BirthdayShift { get; set; }

        [DataMember(IsRequired = false)]
        public GuestCategoriesSelectType? GuestCategoriesSelectType { get; set; }

        [DataMember(IsRequired = false)]
        public bool? ForGuestsWithoutCategories { get; set; }

        /// <summary>
        /// The initializer gives new instances an empty list, but DataContractSerializer does not
        /// run field initializers. A deserialized object whose message omits this member therefore
        /// has null here, and the setter also stores null as given.
        /// </summary>
        private System.Collections.Generic.IList<Guid> selectedGuestCategoryIds = new System.Collections.Generic.List<Guid>();
        [DataMember(IsRequired = false)]
        public System.Collections.Generic.IList<Guid> SelectedGuestCategoryIds {
            get
            {
                return selectedGuestCategoryIds;
            }
            set
            {
                selectedGuestCategoryIds = value;
            }
        }

        [DataMember(IsRequired = false)]
        public int? LastVisitShiftFrom { get; set; }

        [DataMember(IsRequired = false)]
        public int? LastVisitShiftTo { get; set; }

        [DataMember(IsRequired = false)]
        public SubscriptionConsentType SubscriptionConsentType { get; set; }

        #endregion
	}
}
