/*
 * Connection settings for an SMS provider: company, credentials or API key, gateway and port. The
 * setters are private, so values fixed by the constructor cannot be changed by callers, though the
 * serializer still fills them.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public class SmsServiceConfiguration {
		public SmsServiceConfiguration(string company, string login, string password, string apiKey, string gate,
			int port) {
			Company = company;
			Login = login;
			Password = password;
			ApiKey = apiKey;
			Gate = gate;
			Port = port;
		}
		
		[DataMember(IsRequired = true)]
		public string Company { get; private set; }
		
		/// <summary>
		/// Login, Password and ApiKey are optional on the wire and stay null when absent; Company,
		/// Gate and Port are required.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Login { get; private set; }
		
		[DataMember(IsRequired = false)]
		public string Password { get; private set; }
		
		[DataMember(IsRequired = false)]
		public string ApiKey { get; private set; }
		
		[DataMember(IsRequired = true)]
		public string Gate { get; private set; }
		
		[DataMember(IsRequired = true)]
		public int Port { get; private set; }
	}
}
