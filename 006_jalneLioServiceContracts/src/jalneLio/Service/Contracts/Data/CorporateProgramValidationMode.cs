using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	/// <summary>
	/// Bit flags with no zero member. A value of 0 means neither mode, and both modes together give
	/// 3.
	/// </summary>
	[DataContract]
	[Flags]
	public enum CorporateProgramValidationMode
	{
		[EnumMember]
		CorporateNutritionOrganization = 1 << 0,
		//Организация изначально была Корпоративно-питательной. принудительно применяется при создании и редактировании МК
		[EnumMember]
		MarketingCampaings = 1 << 1
		//Используется организацией для проверки условия "Принадлежность к корпоративной программе" при проверке МК
	}
}
