/*
 * Stored POS connection settings: the login to Main, the sync host, domain and port, the message
 * queue connection, the client protocol and timeout, the locale and the WCF switch.
 */
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Enums;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// The POS server's connection settings, stored by the front (a singleton).
	/// </summary>
	public class PosSettings : BaseEntity
	{
		public virtual string Login { get; set; }
		public virtual string Password { get; set; }
		public virtual string MainServerHost { get; set; }
		public virtual string BizDomainToSync { get; set; }
		public virtual int BizPortToSync { get; set; }
		public virtual bool IsHttpSyncPermitted { get; set; }
		public virtual string MqProtocol { get; set; }
		public virtual string MqHost { get; set; }
		public virtual int? MqPort { get; set; }
		public virtual string MqLogin { get; set; }
		public virtual string MqPassword { get; set; }
		public virtual ClientProtocol ClientProtocol { get; set; }
		public virtual int ClientTimeoutInSeconds { get; set; }
		public virtual string Locale { get; set; }
		public virtual bool UseWcf { get; set; }

		/// <summary>
		/// Lists only some of the fields; Password, MqLogin and MqPassword, among others, are left
		/// out.
		/// </summary>
		public override string ToString()
		{
			return $"Login={Login}, MainServerHost={MainServerHost}, BizPortToSync={BizPortToSync}, MqHost={MqHost}, ClientProtocol={ClientProtocol}, Locale={Locale}, UseWcf={UseWcf}";
		}
	}
}
