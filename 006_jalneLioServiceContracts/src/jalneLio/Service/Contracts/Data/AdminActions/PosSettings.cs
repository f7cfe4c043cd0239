/*
 * Settings texts for one POS: its name and machine name, actual and current settings, organization
 * and network level settings as strings, and whether network options are allowed.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class PosSettings
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string MachineName { get; set; }

		[DataMember]
		public string ActualSettings { get; set; }

		[DataMember]
		public string CurrentPosSettings { get; set; }

		[DataMember]
		public string OrganizationSettings { get; set; }

		[DataMember]
		public string NetworkSettings { get; set; }

		[DataMember]
		public bool AreNetworkOptionsAllowed { get; set; }
	}
}
