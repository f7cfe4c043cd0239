/*
 * Key and value configuration entry with an optional description, serialized as a contract.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class ConfigSettingValue
	{
		/// <summary>
		/// Group has no DataMember, so it is left out of the serialized contract and does not
		/// round-trip.
		/// </summary>
		public string Group { get; set; }

		[DataMember]
		public string Key { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public string Description { get; set; }

		public ConfigSettingValue()
		{ }

		public ConfigSettingValue(string key, string value, string description = null)
		{
			Key         = key;
			Value       = value;
			Description = description;
		}

		/// <summary>
		/// For example, key "Timeout" and value "30" give "Timeout:30"; a null part renders as
		/// empty.
		/// </summary>
		public override string ToString()
		{
			return Key + ":" + Value;
		}
	}
}
