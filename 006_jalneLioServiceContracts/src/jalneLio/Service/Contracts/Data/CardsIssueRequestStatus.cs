/*
 * Card issue request states: Verification, Rejected or Issued.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	[DataContract]
	public enum CardsIssueRequestStatus
	{
		[EnumMember]
		Verification,
		[EnumMember]
		Rejected,
		[EnumMember]
		Issued
	}
}
