/*
 * Carries an account together with its per-organization permission bindings in one serializable
 * message.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public sealed class DaldeZaAccountAndRightsInfo
	{
		[DataMember]
		public DaldeZaAccountInfo Account;
		[DataMember]
		public OrganizationUserBinding[] UserRights;
	}
}
