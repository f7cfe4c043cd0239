/*
 * Defines the storage keys of business settings as const strings, nested by feature in the same
 * groups as BizSettingDescriptions. Each key is dotted text, usually the group name followed by
 * the setting name. Some keys add a middle segment or differ from their constant's name, so
 * lookups must use the constant and not rebuild the text. Because these are const, their values
 * are copied into every compiled caller: changing a key means rebuilding dependent assemblies, and
 * a value saved under the old text is no longer found by the new key.
 */
namespace jalneLio.Service.Contracts
{
	public static class BizSettingNames
	{
		#region ====== CompanyExport / CompanyImport ======

		/// <summary>
		/// Export and import keys sit in separate classes; the import keys are listed under the
		/// same shared region.
		/// </summary>
		public static class CompanyExport
		{
			public const string SpecificBatchSizes = "CompanyExport.SpecificBatchSizes";
		}
		public static class CompanyImport
		{
			public const string ApiLoginsToRemap = "CompanyImport.ApiLoginsToRemap";
			/// <summary>
			/// Both packet-logging keys carry an extra OnError segment that the class name does not
			/// show.
			/// </summary>
			public const string CompaniesToLogPacketData = "CompanyImport.OnError.CompaniesToLogPacketData";
			public const string CompaniesToLogPacketDataByDataType = "CompanyImport.OnError.CompaniesToLogPacketDataByDataType";
		}
		#endregion ====== CompanyExport / CompanyImport ======


		#region ====== Cities exchange ======

		public static class CityExchange
		{
			public const string BlacklistCrmIds = "CityExchange.BlacklistCrmIds";
		}

		#endregion ====== Cities exchange ======


		#region ====== Encryption ======

		public static class Encryption
		{
			/// <summary>
			/// The key puts the entity path first and Encryption last, unlike the Group.Setting
			/// order used elsewhere.
			/// </summary>
			public const string LegalEntitySmsProviderConfiguration = "LegalEntity.SmsProviderConfiguration.Encryption";
		}

		#endregion ====== Encryption ======


		#region ====== Archive ======

		public static class Archive
		{
			public const string CompanyIdsForArchiving = "Archive.CompanyIdsForArchiving";
			public const string IsArchivingEnabledForListedCompanies = "Archive.IsArchivingEnabledForListedCompanies";
		}

		#endregion ====== Archive ======

		#region ====== GuestCategories ======

		public static class GuestCategories
		{
			public const string ExclusionsForGuestCategoriesCountLimit = "GuestCategories.ExclusionsForGuestCategoriesCountLimit";
		}

		#endregion ====== GuestCategories ======

		#region ====== PaymentConditions ======

		public static class PaymentConditions
		{
			public const string CheckAllConditions = "PaymentConditions.CheckAllConditions";
		}

		#endregion ====== PaymentConditions ======

		#region ====== PeriodicActions ======

		public static class PeriodicActions
		{
			public const string CompanyIdsForBatchExecution = "PeriodicActions.CompanyIdsForBatchExecution";
		}

		#endregion ====== PeriodicActions ======

		#region ====== PosSync ======

		public static class PosSync
		{
			public const string CompanyIdsToUseSingleLock = "PosSync.CompanyIdsToUseSingleLock";
		}

		#endregion ====== PosSync ======

		#region ====== PublicApi ======

		public static class PublicApi
		{
			public const string CompaniesToAddGuestsWithoutLock = "PublicApi.CompaniesToAddGuestsWithoutLock";
		}

		#endregion ====== PublicApi ======

		#region ====== RecalculateCounters ======

		public static class RecalculateCounters
		{
			/// <summary>
			/// The stored key reads Scheduled.CompaniesToLogExecutionTime, not the constant's name,
			/// so search by the key text when tracing stored values.
			/// </summary>
			public const string CompaniesToLogScheduledRecalculateTime = "RecalculateCounters.Scheduled.CompaniesToLogExecutionTime";

		}

		#endregion ====== RecalculateCounters ======

		#region ====== TransportLoyaltyInfoCachingProvider ======

		public static class TransportLoyaltyInfoCachingProvider
		{
			public const string Timeout = "TransportLoyaltyInfoCachingProvider.Timeout";
		}

		#endregion ====== TransportLoyaltyInfoCachingProvider ======

		#region ====== ClearSentSystemEvents ======

		public static class ClearSentSystemEvents
		{
			public const string BatchSizeSystemEvent = "ClearSentSystemEvents.BatchSizeSystemEvent";
			public const string BatchSizeSystemEventChangedEntity = "ClearSentSystemEvents.BatchSizeSystemEventChangedEntity";
			public const string TimeIntervalInMinutes = "ClearSentSystemEvents.TimeIntervalInMinutes";
		}

		#endregion ====== ClearSentSystemEvents ======
	}
}
