/*
 * Organization states; with no explicit values, Test is 0 and Deleted is 3.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	[DataContract]
	public enum OrganizationStatus
	{
		[EnumMember]
		Test,
		[EnumMember]
		Working,
		[EnumMember]
		Demo,
		[EnumMember]
		Deleted
	}
}
