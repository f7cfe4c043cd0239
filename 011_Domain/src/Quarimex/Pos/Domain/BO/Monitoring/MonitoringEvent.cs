using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO.Monitoring
{
	/// <summary>
	/// An event of this POS stored for monitoring: its type and its data in JSON.
	/// </summary>
	public class MonitoringEvent : BaseEntity
	{
		/// <summary>
		/// Parameterless constructor for NHibernate materialization; the other constructor sets
		/// both fields.
		/// </summary>
		protected MonitoringEvent()
		{
		}

		public MonitoringEvent(EventType type, string data)
		{
			Type = type;
			Data = data;
		}

		public virtual EventType Type { get; protected set; }
		public virtual string Data { get; protected set; }
	}
}
