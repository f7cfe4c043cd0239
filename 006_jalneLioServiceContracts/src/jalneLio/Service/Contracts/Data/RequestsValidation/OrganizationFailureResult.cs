using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Представляет структуру данных, используемую для сбора результатов валидации запросов.
	/// </summary>
	[DataContract]
	public class OrganizationFailureResult : RequestValidationResult
	{
		/// <summary>
		/// Получает или задает результат проверки CRM идентификаторов.
		/// </summary>
		[DataMember]
		public CrmIdsCheckResult CrmIdsCheckResult { get; set; }
	}
}
