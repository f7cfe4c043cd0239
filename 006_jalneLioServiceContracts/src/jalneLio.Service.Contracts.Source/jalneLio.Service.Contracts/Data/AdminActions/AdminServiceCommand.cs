using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class AdminServiceCommand
	{
		[DataMember]
		public string Key { get; }

		[DataMember]
		public string Description { get; }

		[DataMember]
		public bool HasArgument { get; }

		public AdminServiceCommand(string key, string description, bool hasArgument)
		{
			Key         = key;
			Description = description;
			HasArgument = hasArgument;
		}
	}
}
