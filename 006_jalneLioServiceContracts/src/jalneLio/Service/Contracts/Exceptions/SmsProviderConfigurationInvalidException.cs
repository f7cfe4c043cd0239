using System;

namespace jalneLio.Service.Contracts.Exceptions
{
	/// <summary>
	/// Исключение, сигнализирующее, что конфигурация SMS-провайдера (например, логин и пароль) была введена неверно.
	/// </summary>
	public class SmsProviderConfigurationInvalidException : Exception
	{
		/// <summary>
		/// Carries no message or inner exception, so only the type signals the fault.
		/// </summary>
		public SmsProviderConfigurationInvalidException()
		{
		}
	}
}
