using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Представляет результат проверки некорректного запроса на пометку организаций на удаление.
	/// </summary>
	[DataContract]
	public class MarkOrganizationsAsDeletedResult : RequestValidationResult
	{
		/// <summary>
		/// Получает или задает результат разделения переданных организационных CRM идентификаторов на успешные и провалившиеся. 
		/// </summary>
		[DataMember]
		public CrmIdsCheckResult CrmIdsCheckResult { get; set; }
	}
}
