/*
 * Data contract for a corporate program: its identity, name and active state, wallet notification
 * and service period settings, program, refill and template types, and an exchange-rate flag. The
 * custom bonus name is validated in its setter. DataContractSerializer assigns data members
 * through their properties, so the same validation also runs when the contract is deserialized.
 * ToString prints only Id, Name and IsActive.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common;
using Enums = jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data
{
    #region CorporateBonusProgram

	[DataContract]
	public class CorporateNutritionOrganization
	{
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		private string customBonusName;
		[DataMember(IsRequired = false)]
        public string CustomBonusName
        {
            get { return customBonusName; }
            // Null is stored as null. Any other value is trimmed before the check, so "\tBonus "
            // is stored as "Bonus". A control character left inside the text, as in "A\tB", throws
            // ArgumentException and keeps the previous value.
            set
            {
                if (value == null)
                {
                    customBonusName = null;
                }
                string trimmed = EncodingHelper.Trim(value);
                if (trimmed != null && EncodingHelper.TryGetControlChar(trimmed, out var invalidChar))
                {
                    throw new ArgumentException(string.Format("Custom bonus name contains forbidden symbol: U+{0}", (int)invalidChar));
                }
                customBonusName = trimmed;
            }
        }

        [DataMember(IsRequired = true)]
	    public bool IsActive { get; set; }

	    #region WalletNotifications

		[DataMember(IsRequired = true)]
		public Enums.WalletNotificationType WalletNotificationType { get; set; }

		[DataMember(IsRequired = true)]
		public bool IsSendPush { get; set; }
		
		[DataMember(IsRequired = false)]
		public Guid? PushEndpointId { get; set; }

		[DataMember(IsRequired = true)]
        public bool IsApplyForAllOrganizations { get; set; }

		/// <summary>
		/// ServiceFrom is required; ServiceTo is optional and may stay null.
		/// </summary>
		[DataMember(IsRequired = true)]
        public DateTime ServiceFrom { get; set; }

		[DataMember(IsRequired = false)]
		public Guid OrganizationOrNetworkId { get; set; }

		[DataMember(IsRequired = false)]
        public DateTime? ServiceTo { get; set; }

		[DataMember(IsRequired = false)]
	    public string Comment { get; set; }

		[DataMember(IsRequired = true)]
	    public Enums.ProgramType ProgramType { get; set; }

		[DataMember(IsRequired = true)]
	    public Enums.RefillType RefillType { get; set; }

		/// <summary>
		/// The member must be present in the data but may carry null.
		/// </summary>
		[DataMember(IsRequired = true)]
	    public Guid? OriginBonusSettingsId { get; set; }
		
		[DataMember(IsRequired = true)]
		public Enums.TemplateType TemplateType { get; set; }

		[DataMember(IsRequired = false)]
		public bool? IsBindedToNetwork { get; set; }

		#endregion

		[DataMember(IsRequired = false)]
		public bool IsExchangeRateEnabled { get; set; }

		/// <inheritdoc />
		public override string ToString()
	    {
		    return $@"Id:{Id}, Name:{Name}, IsActive:{IsActive}";
	    }
	}

	#endregion
}
