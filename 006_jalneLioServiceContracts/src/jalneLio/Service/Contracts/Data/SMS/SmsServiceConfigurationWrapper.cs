/*
 * Holds an SMS provider configuration together with a broken flag, and refuses to hand out the
 * configuration while the flag is set.
 */
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Exceptions;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public class SmsServiceConfigurationWrapper {
		public SmsServiceConfigurationWrapper(bool isBroken, SmsServiceConfiguration configuration = null) {
			IsBroken = isBroken;
			this.configuration = configuration;
		}
		
		[DataMember(IsRequired = false)]
		public bool IsBroken { get; private set; }

		/// <summary>
		/// Throws when IsBroken is true, even if a configuration is stored; otherwise returns the
		/// field, which may be null.
		/// </summary>
		public SmsServiceConfiguration Configuration {
			get {
				if(IsBroken)
					throw new SmsProviderConfigurationInvalidException();
				return configuration;
			}
		}

		/// <summary>
		/// Serialized instead of the property, so the broken check runs only when code reads
		/// Configuration.
		/// </summary>
		[DataMember(IsRequired = false)]
		SmsServiceConfiguration configuration;
	}
}
