/*
 * Asks for a scheduled deletion of companies given by CRM ids. It carries the user name, a flag
 * and a month count for checking POS synchronizations, and a task priority.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.ScheduledTask.Requests
{
	[DataContract]
	[ProtoContract]
	public sealed class DeleteCompaniesRequest
	{
		private DeleteCompaniesRequest () { } // Необходим для протобафа.

		/// <summary>
		/// scheduledTaskPriority is 4 unless given, and crmIds is stored as passed, not copied.
		/// </summary>
		public DeleteCompaniesRequest(string[] crmIds, string userName, bool checkingPosSynchronizations, int checkingPeriodInMonths, byte scheduledTaskPriority = 4)
		{
			CrmIds = crmIds;
			UserName = userName;
			CheckingPosSynchronizations = checkingPosSynchronizations;
			CheckingPeriodInMonths = checkingPeriodInMonths;
			ScheduledTaskPriority = scheduledTaskPriority;
		}

		/// <summary>
		/// Wire data is matched by these tag numbers, so keep each number fixed when editing.
		/// </summary>
		[DataMember]
		[ProtoMember( 1 )]
		public string[] CrmIds { get; private set; }

		[DataMember]
		[ProtoMember( 3 )]
		public bool CheckingPosSynchronizations { get; private set; }

		[DataMember]
		[ProtoMember( 4 )]
		public int CheckingPeriodInMonths { get; private set; }

		[DataMember]
		[ProtoMember( 5 )]
		public byte ScheduledTaskPriority { get; private set; }

		[DataMember( IsRequired = true )]
		[ProtoMember( 99, IsRequired = true )]
		public string UserName { get; private set; }
	}
}
