/*
 * Serializable contract with a single email member.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class GuestBirthdaysNotificationsManager
	{
		[DataMember]
		public string Email { get; set; }
	}
}
