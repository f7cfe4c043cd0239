using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Представляет структуру данных, используемую для сбора результатов валидации запросов на уровне компаний.
	/// Представляет сам результат валидации для данного запроса.
	/// </summary>
	[DataContract]
	public class CompanyFailureResult : RequestValidationResult
	{
		/// <summary>
		/// Получает или задает список провалившихся запросов валидации.
		/// </summary>
		[DataMember]
		public List<FailedCompany> FailedCompanies { get; set; }
	}
}
