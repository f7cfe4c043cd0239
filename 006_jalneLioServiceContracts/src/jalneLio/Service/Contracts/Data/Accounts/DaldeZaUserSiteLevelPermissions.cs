/*
 * Translates between the DaldeZaPermissions bit flags and twelve bool properties, one per
 * permission, so each right can be serialized and edited as its own field. The constructor taking
 * a sequence and SetFlagsFromPermissions fill the bools from flags, and GetPermissions packs them
 * back. Any change to the flag-to-property pairs has to be made in all three places to keep round
 * trips exact.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public sealed class DaldeZaUserSiteLevelPermissions
	{
		[DataMember]
		public bool ViewReports { get; set; }
		[DataMember]
		public bool Guests { get; set; }
		[DataMember]
		public bool CreateAndEditUsers { get; set; }
		[DataMember]
		public bool PerformManualGuestsOperations { get; set; }
		[DataMember]
		public bool EditSettings { get; set; }
		[DataMember]
		public bool WorkWithSubscriptions { get; set; }
		[DataMember]
		public bool WorkWithMarketingCampaigns { get; set; }
		/// <summary>
		/// Paired with the GetEffectivenessMarketingCampaign flag, not a flag of the same name, in
		/// every conversion below.
		/// </summary>
		[DataMember]
		public bool GetEffectivenessSubscription { get; set; }
		[DataMember]
		public bool WorkWithApplicationMarket { get; set; }
		[DataMember]
		public bool ManageApplicationList { get; set; }
		[DataMember]
		public bool EditSmsProviderSettingsAsPartner { get; set; }
		[DataMember]
		public bool ViewAndEditApiLogins { get; set; }

		/// <summary>
		/// Leaves every permission false.
		/// </summary>
		public DaldeZaUserSiteLevelPermissions() { }
		/// <summary>
		/// Merges the sequence: a property becomes true if any element has its bit and is never
		/// reset to false, so an empty sequence leaves all false. Example: [ViewReports, Guests |
		/// EditSettings] sets ViewReports, Guests and EditSettings.
		/// </summary>
		public DaldeZaUserSiteLevelPermissions(IEnumerable<DaldeZaPermissions> permissions)
		{
			foreach (var p in permissions) {
				if ((p & DaldeZaPermissions.ViewReports) > 0) {
					ViewReports = true;
				}
				if ((p & DaldeZaPermissions.Guests) > 0) {
					Guests = true;
				}
				if ((p & DaldeZaPermissions.CreateAndEditUsers) > 0) {
					CreateAndEditUsers = true;
				}
				if ((p & DaldeZaPermissions.PerformManualGuestsOperations) > 0) {
					PerformManualGuestsOperations = true;
				}
				if ((p & DaldeZaPermissions.EditSettings) > 0) {
					EditSettings = true;
				}
				if ((p & DaldeZaPermissions.WorkWithSubscriptions) > 0) {
					WorkWithSubscriptions = true;
				}
				if ((p & DaldeZaPermissions.WorkWithMarketingCampaigns) > 0) {
					WorkWithMarketingCampaigns = true;
				}
				if ((p & DaldeZaPermissions.GetEffectivenessMarketingCampaign) > 0) {
					GetEffectivenessSubscription = true;
				}
				if ((p & DaldeZaPermissions.WorkWithApplicationMarket) > 0) {
					WorkWithApplicationMarket = true;
				}
				if ((p & DaldeZaPermissions.ManageApplicationList) > 0) {
					ManageApplicationList = true;
				}
				if ((p & DaldeZaPermissions.EditSmsProviderSettingsAsPartner) > 0) {
					EditSmsProviderSettingsAsPartner = true;
				}
				if ((p & DaldeZaPermissions.ViewAndEditApiLogins) > 0) {
					ViewAndEditApiLogins = true;
				}
			}
		}

		/// <summary>
		/// Unlike the sequence constructor, this overwrites all twelve properties, so bits absent
		/// from permissions clear flags that were set earlier.
		/// </summary>
		public void SetFlagsFromPermissions(DaldeZaPermissions permissions)
		{
			ViewReports = (permissions & DaldeZaPermissions.ViewReports) > 0;
			Guests = (permissions & DaldeZaPermissions.Guests) > 0;
			CreateAndEditUsers = (permissions & DaldeZaPermissions.CreateAndEditUsers) > 0;
			PerformManualGuestsOperations = (permissions & DaldeZaPermissions.PerformManualGuestsOperations) > 0;
			EditSettings = (permissions & DaldeZaPermissions.EditSettings) > 0;
			WorkWithSubscriptions = (permissions & DaldeZaPermissions.WorkWithSubscriptions) > 0;
			WorkWithMarketingCampaigns = (permissions & DaldeZaPermissions.WorkWithMarketingCampaigns) > 0;
			GetEffectivenessSubscription = (permissions & DaldeZaPermissions.GetEffectivenessMarketingCampaign) > 0;
			WorkWithApplicationMarket = (permissions & DaldeZaPermissions.WorkWithApplicationMarket) > 0;
			ManageApplicationList = (permissions & DaldeZaPermissions.ManageApplicationList) > 0;
			EditSmsProviderSettingsAsPartner = (permissions & DaldeZaPermissions.EditSmsProviderSettingsAsPartner) > 0;
			ViewAndEditApiLogins = (permissions & DaldeZaPermissions.ViewAndEditApiLogins) > 0;
		}

		/// <summary>
		/// Builds the flag value from None by ORing the bit of each true property. Bits outside the
		/// twelve mapped ones never appear, so calling SetFlagsFromPermissions and then
		/// GetPermissions drops any other bits of the input.
		/// </summary>
		public DaldeZaPermissions GetPermissions()
		{
			var accum = DaldeZaPermissions.None;

			if (ViewReports) {
				accum |= DaldeZaPermissions.ViewReports;
			}
			if (Guests) {
				accum |= DaldeZaPermissions.Guests;
			}
			if (CreateAndEditUsers) {
				accum |= DaldeZaPermissions.CreateAndEditUsers;
			}
			if (PerformManualGuestsOperations) {
				accum |= DaldeZaPermissions.PerformManualGuestsOperations;
			}
			if (EditSettings) {
				accum |= DaldeZaPermissions.EditSettings;
			}
			if (WorkWithSubscriptions) {
				accum |= DaldeZaPermissions.WorkWithSubscriptions;
			}
			if (WorkWithMarketingCampaigns) {
				accum |= DaldeZaPermissions.WorkWithMarketingCampaigns;
			}
			if (GetEffectivenessSubscription) {
				accum |= DaldeZaPermissions.GetEffectivenessMarketingCampaign;
			}
			if (WorkWithApplicationMarket) {
				accum |= DaldeZaPermissions.WorkWithApplicationMarket;
			}
			if (ManageApplicationList) {
				accum |= DaldeZaPermissions.ManageApplicationList;
			}
			if (EditSmsProviderSettingsAsPartner) {
				accum |= DaldeZaPermissions.EditSmsProviderSettingsAsPartner;
			}
			if (ViewAndEditApiLogins) {
				accum |= DaldeZaPermissions.ViewAndEditApiLogins;
			}

			return accum;
		}
	}
}
