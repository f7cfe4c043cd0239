/*
 * Returns a request id and whether binding created a new user.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class UserToOrganizationBindingResult
	{
		[DataMember(IsRequired = false)]
		public Guid RequestId { get; set; }
		[DataMember(IsRequired = true)]
		public bool IsNewUser { get; set; }
	}
}
