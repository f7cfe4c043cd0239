/*
 * Id and name of a user. Unlike its siblings, it is sealed and has a public parameterless
 * constructor.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.UserGroup {
	[DataContract(Name = "userIdNameInfo")]
	[KnownType(typeof(UserIdNameInfo))]
	public sealed class UserIdNameInfo : IdNameEntity {
		public UserIdNameInfo() { }
	}
}
