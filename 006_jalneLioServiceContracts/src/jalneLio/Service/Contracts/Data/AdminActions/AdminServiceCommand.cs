/*
 * Admin command description made of a key, a text description and whether the command takes an
 * argument; the constructor sets all three once, and callers cannot change them.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class AdminServiceCommand
	{
		[DataMember]
		public string Key { get; private set; }

		[DataMember]
		public string Description { get; private set; }

		[DataMember]
		public bool HasArgument { get; private set; }

		public AdminServiceCommand(string key, string description, bool hasArgument)
		{
			Key         = key;
			Description = description;
			HasArgument = hasArgument;
		}
	}
}
