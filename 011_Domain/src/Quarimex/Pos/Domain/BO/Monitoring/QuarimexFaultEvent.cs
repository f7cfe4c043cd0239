namespace Quarimex.Pos.Domain.BO.Monitoring
{
	/// <summary>
	/// The data of a monitoring event about a fault the POS API answered.
	/// </summary>
	public class QuarimexFaultEvent
	{
		/// <summary>
		/// Serialized as JSON into MonitoringEvent.Data for a QuarimexFault event.
		/// </summary>
		public QuarimexFaultReason Type { get; set; }
		public string ErrorMessage { get; set; }
	}
}
