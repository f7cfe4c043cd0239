/*
 * Stored as a byte: 0 for Entity, 1 for Individual.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	[DataContract]
	public enum LegalEntityType : byte
	{
		[EnumMember]
		Entity = 0,
		[EnumMember]
		Individual = 1
	}
}
