using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Класс, предоставляющий данные о компании, для которой был выполнен некорректный запрос.
	/// </summary>
	[DataContract]
	public class FailedCompany
	{
		/// <summary>
		/// Получает или задает название компании, для которой был выполнен некорректный запрос.
		/// </summary>
		[DataMember]
		public string CompanyName { get; set; }

		/// <summary>
		/// Получает или задает результат проверки CRM идентификаторов.
		/// </summary>
		[DataMember]
		public CrmIdsCheckResult CrmIdsCheckResult { get; set; }
	}
}
