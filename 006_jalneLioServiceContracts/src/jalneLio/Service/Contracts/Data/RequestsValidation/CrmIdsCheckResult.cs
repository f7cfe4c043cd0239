using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Представляет результат проверки, класифицирующий переданные идентификаторы CRM на успешные и провалившиеся.
	/// </summary>
	[DataContract]
	public class CrmIdsCheckResult
	{
		/// <summary>
		/// Получает или задает список успешных CRM идентификаторов.
		/// </summary>
		[DataMember]
		public List<string> SucceededCrmIds { get; set; }

		/// <summary>
		/// Получает или задает список невалидных CRM идентификаторов.
		/// </summary>
		[DataMember]
		public List<string> FailedCrmIds { get; set; }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="CrmIdsCheckResult"/>.
		/// </summary>
		/// <param name="succeededCrmIds">Список успешно проверенных CRM идентификаторов.</param>
		/// <param name="failedCrmIds">Список CRM идентификаторов, которые не прошли проверку.</param>
		public CrmIdsCheckResult(List<string> succeededCrmIds, List<string> failedCrmIds)
		{
			// Both list references are stored as given, with no null check and no copy. Later
			// changes to the caller's lists show up here.
			SucceededCrmIds = succeededCrmIds;
			FailedCrmIds = failedCrmIds;
		}
	}
}
