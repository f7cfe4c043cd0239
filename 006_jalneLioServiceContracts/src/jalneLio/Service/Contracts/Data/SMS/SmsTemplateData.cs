/*
 * SMS template text with a flag to use the default template instead; both members are required.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public class SmsTemplateData {
		[DataMember(IsRequired = true)]
		public string Template { get; set; }

		[DataMember(IsRequired = true)]
		public bool UseDefault { get; set; }
	}
}
