/*
 * Data contract for a company queued for deletion, serialized by both DataContract and
 * protobuf-net with tags 1 to 12. The constructor copies its arguments and wraps the dates in
 * GrpcDateTimeOffset. WhenCreated and LastStatusChangeDate are always set, while LastErrorDate
 * stays null when no error date is given. The two flags tell the consumer whether the deletion may
 * be cancelled or resumed.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.CommonGrpc.Data;

namespace jalneLio.Service.Contracts.Data.CompanyToDelete
{
	[DataContract, ProtoContract]
	public class CompanyToDeleteInfo
	{
		public CompanyToDeleteInfo() { }

		public CompanyToDeleteInfo(Guid id, short companyId, string companyName, DateTimeOffset whenCreated,
			CompanyToDeleteStatus status, string statusName, DateTimeOffset lastStatusChangeDate,
			DateTimeOffset? lastErrorDate, string lastErrorMessage, string crmId,
			bool canBeCancelled, bool canBeResumed)
		{
			Id = id;
			CompanyId = companyId;
			CompanyName = companyName;
			WhenCreated = (GrpcDateTimeOffset)whenCreated;
			Status = status;
			StatusName = statusName;
			LastStatusChangeDate = (GrpcDateTimeOffset)lastStatusChangeDate;
			LastErrorMessage = lastErrorMessage;
			// A lastErrorDate without a value leaves LastErrorDate null, despite IsRequired on the
			// member.
			LastErrorDate = lastErrorDate.HasValue ? (GrpcDateTimeOffset)lastErrorDate.Value : null;
			LastErrorMessage = lastErrorMessage;
			CrmId = crmId;
			CanBeCancelled = canBeCancelled;
			CanBeResumed = canBeResumed;
		}

		[DataMember(IsRequired = true)]
		[ProtoMember(1, IsRequired = true)]
		public Guid Id { get; set; }

		/// <summary>
		/// Neither serializer carries this property because it has no DataMember or ProtoMember
		/// attribute. The constructor never assigns it, so it stays Guid.Empty unless a caller sets
		/// it.
		/// </summary>
		public Guid OrganizationOrNetworkId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(2, IsRequired = true)]
		public short CompanyId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(3, IsRequired = true)]
		public string CompanyName { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(4, IsRequired = true)]
		public GrpcDateTimeOffset WhenCreated { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(5, IsRequired = true)]
		public CompanyToDeleteStatus Status { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(6, IsRequired = true)]
		public string StatusName { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(7, IsRequired = true)]
		public GrpcDateTimeOffset LastStatusChangeDate { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(8, IsRequired = true)]
		public GrpcDateTimeOffset LastErrorDate { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(9, IsRequired = true)]
		public string LastErrorMessage { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(10, IsRequired = true)]
		public string CrmId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(11, IsRequired = true)]
		public bool CanBeCancelled { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(12, IsRequired = true)]
		public bool CanBeResumed { get; set; }
	}
}
