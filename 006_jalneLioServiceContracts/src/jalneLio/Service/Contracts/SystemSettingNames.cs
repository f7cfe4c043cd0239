/*
 * Holds the keys of system-wide settings as const strings, grouped by feature in nested static
 * classes, apart from the business setting keys in BizSettingNames. Each key is the group name, a
 * dot and the setting name, so a key's prefix matches the class that holds it. The one exception
 * is ArchivingDate, which sits directly on the outer class under the Archiving prefix. Only names
 * live here: value types and units are implied by the names alone, such as InDays, Minutes or
 * Seconds, and nothing in this class checks them.
 */
namespace jalneLio.Service.Contracts
{
	/// <summary>
	/// Имена системных настроек.
	/// </summary>
	public static class SystemSettingNames
	{
		#region ====== Caches ======

		public static class Caches
		{
			public const string UseSafeLockForDalCaches = "Caches.UseSafeLockForDalCaches";
		}

		#endregion ====== Caches ======

		#region ====== CompanyExportImport ======

		public static class CompanyExportImport
		{
			/// <summary>
			/// These are separate windows in days for completed exports and for completed imports,
			/// under one shared prefix.
			/// </summary>
			public const string AllowedTimeForResumeOrCancelCompletedExportInDays = "CompanyExportImport.AllowedTimeForResumeOrCancelCompletedExportInDays";
			public const string AllowedTimeForResumeOrCancelCompletedImportInDays = "CompanyExportImport.AllowedTimeForResumeOrCancelCompletedImportInDays";
		}

		#endregion ====== CompanyExportImport ======

		#region ====== Guests ======

		public static class Guests
		{
			public const string RegistrationSourceWalletEnabled = "Guests.RegistrationSourceWalletEnabled";
		}

		#endregion ====== Guests ======

		#region ====== IncludeInNetwork ======

		public static class IncludeInNetwork
		{
			public const string AutoMergeEnabled = "IncludeInNetwork.AutoMergeEnabled";
			public const string MaxConflicts = "IncludeInNetwork.MaxConflicts";
		}

		#endregion ====== IncludeInNetwork ======

		/// <summary>
		/// Declared outside any nested class or region, so it is referenced as
		/// SystemSettingNames.ArchivingDate, though its key uses the Archiving prefix.
		/// </summary>
		public const string ArchivingDate = "Archiving.ArchivingDate";

		#region ====== MarketingCampaigns ======

		public static class MarketingCampaigns
		{
			public const string HappyHourConditionTimeZoneSourceEnabled = "MarketingCampaigns.HappyHourConditionTimeZoneSourceEnabled";
		}

		#endregion ====== MarketingCampaigns ======

		#region ====== Organization ======

		public static class Organization
		{
			public const string EnableGuestCategoryOptimizationOnCreation = "Organization.EnableGuestCategoryOptimizationOnCreation";
		}

		#endregion ====== Organization ======

		#region ====== PeriodicActions ======

		/// <summary>
		/// Three timeouts in minutes at different scopes: the whole run, one organization, and one
		/// batch of one organization. This group shares its name with
		/// BizSettingNames.PeriodicActions but none of its keys.
		/// </summary>
		public static class PeriodicActions
		{
			public const string TotalTimeoutMinutes = "PeriodicActions.TotalTimeoutMinutes";
			public const string SingleOrganizationTimeoutMinutes = "PeriodicActions.SingleOrganizationTimeoutMinutes";
			public const string SingleOrganizationOneBatchTimeoutMinutes = "PeriodicActions.SingleOrganizationOneBatchTimeoutMinutes";
			public const string UseExecutionStatistics = "PeriodicActions.UseExecutionStatistics";
			public const string RankToExecuteInBatchMode = "PeriodicActions.RankToExecuteInBatchMode";
		}

		#endregion ====== PeriodicActions ======

		#region ====== PosSync ======

		/// <summary>
		/// UseRequestsByCompanyLimiter is the switch and RequestsByCompanyLimit the number it
		/// applies; only the names tie the two together.
		/// </summary>
		public static class PosSync
		{
			public const string UseRequestsByCompanyLimiter = "PosSync.UseRequestsByCompanyLimiter";
			public const string RequestsByCompanyLimit = "PosSync.RequestsByCompanyLimit";
		}

		#endregion ====== PosSync ======

		#region ====== RecalculateCounters ======

		public static class RecalculateCounters
		{
			public const string FullRecalculateBatchSize = "RecalculateCounters.FullRecalculateBatchSize";
		}

		#endregion ====== RecalculateCounters ======

		#region ====== Rms ======

		public static class Rms
		{
			public const string CustomersUploadToInactiveOrganizationsEnabled = "Rms.CustomersUploadToInactiveOrganizationsEnabled";
			public const string UseLongRevisionFix = "Rms.UseLongRevisionFix";
		}

		#endregion ====== Rms ======

		#region ====== ScheduledTasks ======

		public static class ScheduledTasks
		{
			public const string LightweightTaskTypes = "ScheduledTasks.LightweightTaskTypes";
		}

		#endregion ====== ScheduledTasks ======

		#region ====== VirtualCardRequests ======

		/// <summary>
		/// Limits for virtual card requests; going by their key names, the two time values are in
		/// seconds.
		/// </summary>
		public static class VirtualCardRequests
		{
			public const string DailyLimit = "VirtualCardRequests.DailyLimit";
			public const string MinimalTimeBetweenRequestsInSeconds = "VirtualCardRequests.MinimalTimeBetweenRequestsInSeconds";
			public const string RequestExpirationTimeInSeconds = "VirtualCardRequests.RequestExpirationTimeInSeconds";
		} 
		#endregion ====== VirtualCardRequests ======
	}
}
