/*
 * Pairs an account with a request identifier in one serializable message.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public sealed class DaldeZaAccountAndRequestId
	{
		[DataMember]
		public DaldeZaAccountInfo Account;

		[DataMember]
		public Guid RequestId;
	}
}
