/*
 * Data contract describing one company export job, carried both by DataContract serialization and
 * by protobuf-net. The constructor copies its arguments and converts each date into the
 * GrpcDateTime or GrpcDateTimeOffset wrapper. Nullable offsets become null wrappers when absent.
 * The retry counters CheckTryCount, FailCount and SendTryCount are optional in both contracts,
 * while the three last-event dates, the error message and the packet status are marked required.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.CommonGrpc.Data;

namespace jalneLio.Service.Contracts.Data.CompanyExport
{
	[DataContract, ProtoContract]
	public class CompanyExportInfo
	{
		public CompanyExportInfo()
		{
		}

		/// <summary>
		/// The plain DateTime whenCreated is always converted. The three nullable offsets are
		/// converted only when they hold a value.
		/// </summary>
		public CompanyExportInfo(Guid companyExportId, Guid? organizationOrNetworkId, short companyId, string companyName, string crmId, CompanyExportStatus status, DateTime whenCreated, int checkTryCount, int failCount, int sendTryCount, 
			DateTimeOffset? lastConfirmedDate, DateTimeOffset? lastSendDate, DateTimeOffset? lastErrorDate, string lastErrorMessage, CompanyExportPacketStatus packetStatus, string serverName)
		{
			Id = companyExportId;
			OrganizationOrNetworkId = organizationOrNetworkId;
			CompanyId = companyId;
			CompanyName = companyName;
			CrmId = crmId;
			Status = status;
			WhenCreated = (GrpcDateTime)whenCreated;
			ServerName = serverName;
			CheckTryCount = checkTryCount;
			FailCount = failCount;
			SendTryCount = sendTryCount;
			// A lastConfirmedDate without a value yields a null LastConfirmedDate, even though the
			// member is marked required. The same holds for LastSendDate and LastErrorDate below.
			LastConfirmedDate = lastConfirmedDate.HasValue ? (GrpcDateTimeOffset)lastConfirmedDate.Value : null;
			LastSendDate = lastSendDate.HasValue ? (GrpcDateTimeOffset)lastSendDate.Value : null;
			LastErrorDate = lastErrorDate.HasValue ? (GrpcDateTimeOffset)lastErrorDate.Value : null;
			LastErrorMessage = lastErrorMessage;
			PacketStatus = packetStatus;
		}

		/// <summary>
		/// Protobuf tags 1 to 15 identify the fields on the wire, so renumbering or reusing a tag
		/// breaks compatibility with peers that use the current numbers.
		/// </summary>
		[DataMember(IsRequired = true)]
		[ProtoMember(1, IsRequired = true)]
		public Guid Id { get; set; }
		
		/// <summary>
		/// This member has only a DataMember attribute and no ProtoMember tag, so it travels only
		/// through DataContract serialization and never through protobuf.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? OrganizationOrNetworkId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(2, IsRequired = true)]
		public short CompanyId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(3, IsRequired = true)]
		public string CompanyName { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(4, IsRequired = false)]
		public string CrmId { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(5, IsRequired = true)]
		public CompanyExportStatus Status { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(6, IsRequired = true)]
		public GrpcDateTime WhenCreated { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(7, IsRequired = true)]
		public string ServerName { get; set; }

		[DataMember(IsRequired = false)]
		[ProtoMember(8, IsRequired = false)]
		public int CheckTryCount { get; set; }
		 
		[DataMember(IsRequired = false)]
		[ProtoMember(9, IsRequired = false)]
		public int FailCount { get; set; }
		 
		[DataMember(IsRequired = false)]
		[ProtoMember(10, IsRequired = false)]
		public int SendTryCount { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(11, IsRequired = true)]
		public GrpcDateTimeOffset LastConfirmedDate { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(12, IsRequired = true)]
		public GrpcDateTimeOffset LastSendDate { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(13, IsRequired = true)]
		public GrpcDateTimeOffset LastErrorDate { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(14, IsRequired = true)]
		public string LastErrorMessage { get; set; }

		[DataMember(IsRequired = true)]
		[ProtoMember(15, IsRequired = true)]
		public CompanyExportPacketStatus PacketStatus { get; set; }
	}
}
