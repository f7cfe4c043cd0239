/*
 * Carries only an organization's external id, marked required in the data contract.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class JalneLioFrontAccountInfo
	{
		[DataMember(IsRequired = true)]
		public string OrganizationExternalId { get; set; }
	}
}
