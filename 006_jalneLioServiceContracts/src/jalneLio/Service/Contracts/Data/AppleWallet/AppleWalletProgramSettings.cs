/*
 * Pass appearance and content for a wallet program: organization name, description, logo text, a
 * balance-changed message template, barcodes, three color strings, fields, the Android pass type
 * and locations. The constructor assigns every member as given, without checks. Every member is
 * required in the contract and has a camelCase wire name.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class AppleWalletProgramSettings
	{
		/// <summary>
		/// Arrays are stored by reference, so later changes to an array passed in show through
		/// these members.
		/// </summary>
		public AppleWalletProgramSettings(string organizationName, string description, string logoText, string balanceChangedTemplate, AppleWalletBarcode[] barcodes, string backgroundColor, string foregroundColor, string labelColor, AppleWalletField[] fields, AndroidPassType androidPassType, AppleWalletLocation[] locations)
		{
			OrganizationName = organizationName;
			Description = description;
			LogoText = logoText;
			BalanceChangedTemplate = balanceChangedTemplate;
			Barcodes = barcodes;
			BackgroundColor = backgroundColor;
			ForegroundColor = foregroundColor;
			LabelColor = labelColor;
			Fields = fields;
			AndroidPassType = androidPassType;
			Locations = locations;
		}

		/// <summary>
		/// OrganizationName has an internal setter, so code in this assembly may overwrite it after
		/// construction; every other member is settable only from this class or its subclasses.
		/// </summary>
		[DataMember(Name = "organizationName", IsRequired = true)]
		public string OrganizationName { get; internal set; }
		[DataMember(Name = "description", IsRequired = true)]
		public string Description { get; protected set; }
		[DataMember(Name = "logoText", IsRequired = true)]
		public string LogoText { get; protected set; }
		[DataMember(Name = "balanceChangedTemplate", IsRequired = true)]
		public string BalanceChangedTemplate { get; protected set; }
		[DataMember(Name = "barcodes", IsRequired = true)]
		public AppleWalletBarcode[] Barcodes { get; protected set; }
		[DataMember(Name = "backgroundColor", IsRequired = true)]
		public string BackgroundColor { get; protected set; }
		[DataMember(Name = "foregroundColor", IsRequired = true)]
		public string ForegroundColor { get; protected set; }
		[DataMember(Name = "labelColor", IsRequired = true)]
		public string LabelColor { get; protected set; }
		[DataMember(Name = "fields", IsRequired = true)]
		public AppleWalletField[] Fields { get; protected set; }
		[DataMember(Name = "androidPassType", IsRequired = true)]
		public AndroidPassType AndroidPassType { get; protected set; }
		[DataMember(Name = "locations", IsRequired = true)]
		public AppleWalletLocation[] Locations { get; protected set; }
	}
}
