/*
 * SQL logging choice for one organization or network id: whether to log everything and whether to
 * write into the common log. All three are required and set only by the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class SqlLoggingMode
	{
		public SqlLoggingMode(Guid orgOrNetId, bool logEverything, bool logInCommonLog)
		{
			OrgOrNetId = orgOrNetId;
			LogEverything = logEverything;
			LogInCommonLog = logInCommonLog;
		}

		[DataMember(IsRequired = true)]
		public Guid OrgOrNetId { get; private set; }

		[DataMember(IsRequired = true)]
		public bool LogEverything { get; private set; }

		[DataMember(IsRequired = true)]
		public bool LogInCommonLog { get; private set; }
	}
}
