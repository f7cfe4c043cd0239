/*
 * Wallet program configuration for one organization or network: an active flag, a
 * push-instead-of-SMS choice with an optional push endpoint, an optional corporate program id, the
 * pass settings, and image changes split into existing images, new images and ids of images to
 * delete. GetDisabled builds the inactive form, with only the id set.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class AppleWalletProgram
	{
		public AppleWalletProgram(bool isActive, bool usePushInsteadSms, Guid? pushEndpointId, Guid organizationOrNetworkId, Guid? corporateProgramId, AppleWalletProgramSettings programSettings, AppleWalletImage[] exisingImages, AppleWalletImage[] newImages, Guid[] imageIdsToDelete)
		{
			IsActive = isActive;
			UsePushInsteadSms = usePushInsteadSms;
			PushEndpointId = pushEndpointId;
			OrganizationOrNetworkId = organizationOrNetworkId;
			CorporateProgramId = corporateProgramId;
			ProgramSettings = programSettings;
			ExisingImages = exisingImages;
			NewImages = newImages;
			ImageIdsToDelete = imageIdsToDelete;
		}

		[DataMember(Name = "isActive", IsRequired = true)]
		public bool IsActive { get; set; }
		[DataMember(Name = "organizationOrNetworkId", IsRequired = true)]
		public Guid OrganizationOrNetworkId { get; set; }
		[DataMember(Name = "corporateProgramId", IsRequired = true)]
		public Guid? CorporateProgramId { get; set; }
		[DataMember(Name = "usePushInsteadSms", IsRequired = true)]
		public bool UsePushInsteadSms { get; set; }
		[DataMember(Name = "pushEndpointId", IsRequired = true)]
		public Guid? PushEndpointId { get; set; }
		[DataMember(Name = "programSettings", IsRequired = true)]
		public AppleWalletProgramSettings ProgramSettings { get; set; }
		/// <summary>
		/// The wire name is "existingImages" while the property is ExisingImages; renaming the
		/// property does not change the payload name.
		/// </summary>
		[DataMember(Name = "existingImages", IsRequired = true)]
		public AppleWalletImage[] ExisingImages { get; set; }
		[DataMember(Name = "newImages", IsRequired = true)]
		public AppleWalletImage[] NewImages { get; set; }
		[DataMember(Name = "imageIdsToDelete", IsRequired = true)]
		public Guid[] ImageIdsToDelete { get; set; }

		/// <summary>
		/// Every other member is null or false, so readers of a disabled program must handle null
		/// settings and null image arrays.
		/// </summary>
		public static AppleWalletProgram GetDisabled(Guid organizationOrNetworkId)
		{
			return new AppleWalletProgram(false, false, null, organizationOrNetworkId, null, null, null, null, null);
		}
	}
}
