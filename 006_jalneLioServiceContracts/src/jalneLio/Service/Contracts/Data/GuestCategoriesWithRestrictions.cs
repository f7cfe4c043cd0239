using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region GuestCategory

	/// <summary>
	/// Категории гостей с информацией об ограничениях на редактирование
	/// </summary>
	[DataContract]
	public class GuestCategoriesWithRestrictions
	{
		/// <summary>
		/// Категории гостей
		/// </summary>
		[DataMember(IsRequired = true, Name = "guestCategories")]
		public System.Collections.Generic.List<GuestCategory> GuestCategories { get; set; }

		/// <summary>
		/// Нужно ли будет подтверждение превышения лимита в 64 КК
		/// </summary>
		[DataMember(IsRequired = true, Name = "isOvercome64LimitConfirmationRequired")]
		public bool IsOvercome64LimitConfirmationRequired { get; set; }

		/// <summary>
		/// Можно ли создавать категорию
		/// </summary>
		[DataMember(IsRequired = true, Name = "canNewCategoryBeCreated")]
		public bool CanNewCategoryBeCreated { get; set; }
	}
	#endregion
}
