using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.RequestsValidation
{
	/// <summary>
	/// Представляет структуру данных, используемую для результата валидации запросов.
	/// </summary>
	[DataContract]
	public class RequestValidationResult
	{
		/// <summary>
		/// Прошел ли запрос проверку
		/// </summary>
		[DataMember]
		public bool IsSuccess { get; set; }
		
		/// <summary>
		/// Сообщение с деталью ошибки
		/// </summary>
		[DataMember]
		public string Message { get; set; }
		
		/// <summary>
		/// Кода статуса ошибки
		/// </summary>
		[DataMember]
		public RequestValidationStatusCode StatusCode { get; set; }
	}
}
