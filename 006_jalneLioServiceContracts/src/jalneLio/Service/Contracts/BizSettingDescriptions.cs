/*
 * Supplies human-readable descriptions for business settings, grouped into nested static classes
 * whose names match the groups in BizSettingNames, so a description and its key can be found side
 * by side. Most entries are plain const strings. The few settings whose value is an array of
 * objects get static readonly text instead: their example is built at type initialization by
 * calling ToJson on sample setting objects and interpolating the result. Nothing here reads or
 * validates a setting value. The strings only describe the expected format, mostly
 * semicolon-separated ids or arrays of id pairs.
 */
using jalneLio.Common;
using jalneLio.Service.Contracts.Data.BizSettings;
using jalneLio.Service.Contracts.Data.BizSettings.CompanyExport;
using jalneLio.Service.Contracts.Data.BizSettings.CompanyImport;

namespace jalneLio.Service.Contracts
{
	public static class BizSettingDescriptions
	{
		#region ============= CompanyExport / CompanyImport =============

		/// <summary>
		/// Describes the per-company batch size override for export; its value is an array of
		/// SpecificBatchSizesSetting entries, shown by the serialized example.
		/// </summary>
		public static class CompanyExport
		{
			/// <summary>
			/// Static field initializers run in textual order, so this example must stay above the
			/// public field that interpolates it; placed below, it would still be null there and
			/// the text would read "Example: ."
			/// </summary>
			private static readonly string SpecificBatchSizesExample = new[] {
				new SpecificBatchSizesSetting { CompanyId = 123, BatchSize = 1000 },
				new SpecificBatchSizesSetting { CompanyId = 5678, BatchSize = 20 }
			}.ToJson();
			public static readonly string SpecificBatchSizes = $"Array of (companyId + bathSize) pairs with specific batch size for company export. Example: {SpecificBatchSizesExample}.";
		}

		public static class CompanyImport
		{
			/// <summary>
			/// These two settings take plain semicolon-separated text, so their descriptions are
			/// compile-time constants with literal examples.
			/// </summary>
			public const string ApiLoginsToRemap = "Semicolon-separated string with api logins that should be remapped if already exists. Example: \"braratroDeliveryMan;some@login.org;...\".";
			public const string CompaniesToLogPacketData = "Semicolon-separated string with company ids to log packet data on import errors. Example: \"123;567;...\".";
			/// <summary>
			/// Sample entries pair a company id with a semicolon-separated list of data type names;
			/// the example is serialized once, like the export one.
			/// </summary>
			private static readonly string ByDataTypeExample = new[] {
				new CompaniesToLogPacketDataByDataTypeSetting { CompanyId = 123, DataTypesString = "OrganizationExtended;JalneLioOrder;GuestCategory" },
				new CompaniesToLogPacketDataByDataTypeSetting { CompanyId = 5678, DataTypesString = "JalneLioOrder;SpecificLoginInfo" }
			}.ToJson();
			/// <summary>
			/// The text refers to the CompanyImport.OnError.CompaniesToLogPacketData key by its
			/// stored name, which matches BizSettingNames.CompanyImport.CompaniesToLogPacketData;
			/// keep the two in step if that key changes.
			/// </summary>
			public static readonly string CompaniesToLogPacketDataByDataType = $"Array of (companyId + typeNames) pairs. Example: {ByDataTypeExample}. NOTE: This setting is ignored if company is not mentioned in CompanyImport.OnError.CompaniesToLogPacketData list.";
		}
		#endregion ============= CompanyExport / CompanyImport =============


		#region ====== Cities exchange ======

		public static class CityExchange
		{
			public const string BlacklistCrmIds = "Semicolon-separated string with organization crmIds who can't use the city exchange. Example: \"1273;567;6783\"";
		}

		#endregion ====== Cities exchange ======


		#region ====== Encryption ======

		public static class Encryption
		{
			/// <summary>
			/// Built from a single sample EncryptionParameters entry with Id 10, serialized the
			/// same way as the other examples.
			/// </summary>
			private static readonly string EncryptionParametersExample = new[] {
				new EncryptionParameters(10, "5QH6", "tX6z")
			}.ToJson();
			/// <summary>
			/// Pairs with BizSettingNames.Encryption.LegalEntitySmsProviderConfiguration, even
			/// though the member names differ.
			/// </summary>
			public static readonly string DescriptionForLegalEntitySmsProviderConfiguration = "Encryption/decryption parameters for LegalEntity.SmsProviderConfiguration. "
				+ $"The parameter with the highest Id will be used by default for encryption and decryption. Example: {EncryptionParametersExample}";
		}

		#endregion ====== Encryption ======


		#region ====== Archive ======

		public static class Archive
		{
			public const string CompanyIdsForArchiving = "A semicolon-separated string of company IDs that can be scheduled for archiving using the planner job functionality. Example: \"\"123;567;...\"\".\"";
			public const string IsArchivingEnabledForListedCompanies = "Checks if archiving is enabled exclusively for the companies in the list";

		}

		#endregion ====== Archive ======

		#region ====== GuestCategories ======

		public static class GuestCategories
		{
			public const string ExclusionsForGuestCategoriesCountLimit = "Semicolon-separated string with company ids which are allowed to create more than 64 guest categories. Example: \"123;567;...\".";
		}

		#endregion ====== GuestCategories ======

		#region ====== PaymentConditions ======

		public static class PaymentConditions
		{
			public const string CheckAllConditions = "Bool value that determines whether check for all conditions while payment required or not";
		}

		#endregion ====== PaymentConditions ======

		#region ====== PeriodicActions ======

		public static class PeriodicActions
		{
			public const string CompanyIdsForBatchExecution = "Semicolon-separated string with company ids whoes periodic actions shuold be processed in batched mode. Example: \"123;567;...\".";
		}

		#endregion ====== PeriodicActions ======

		#region ====== PosSync ======

		public static class PosSync
		{
			public const string CompanyIdsToUseSingleLock = "Semicolon-separated string with company ids to use single write lock for whole sync operation instead of write+read. Example: \"123;567;...\".";
		}

		#endregion ====== PosSync ======

		#region ====== PublicApi ======

		public static class PublicApi
		{
			public const string CompaniesToAddGuestsWithoutLock = "Semicolon-separated string with company ids who can add guest via API not taking company lock. Example: \"123;567;...\".";
		}

		#endregion ====== PublicApi ======

		#region ====== RecalculateCounters ======

		public static class RecalculateCounters
		{
			public const string CompaniesToLogScheduledRecalculateTime = "Semicolon-separated string with company ids to log scheduled counters recalculation time. Example: \"123;567;...\".";
		}

		#endregion ====== RecalculateCounters ======

		#region ====== TransportLoyaltyInfoCachingProvider ======

		public static class TransportLoyaltyInfoCachingProvider
		{
			/// <summary>
			/// The example is hours:minutes:seconds text, here 30 seconds.
			/// </summary>
			public const string Timeout = "HTTP request timeout. Example: 00:00:30";
		}

		#endregion ====== TransportLoyaltyInfoCachingProvider ======

		#region ====== ClearSentSystemEvents ======

		public static class ClearSentSystemEvents
		{
			/// <summary>
			/// Each of the three cleanup settings has its own description; two are batch sizes and
			/// one is an interval in minutes.
			/// </summary>
			public const string BatchSizeSystemEvent = "Batch size for systemevent cleaning.";
			public const string BatchSizeSystemEventChangedEntity = "Batch size for SystemEventChangedEntity cleaning.";
			public const string TimeIntervalInMinutes = "Time interval in minutes for ClearSentSystemEventsJob.";
		}

		#endregion ====== ClearSentSystemEvents ======
	}
}
