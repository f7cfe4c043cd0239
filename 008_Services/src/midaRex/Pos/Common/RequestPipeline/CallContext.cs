using NHibernate;

namespace midaRex.Pos.Common.RequestPipeline
{
	/// <summary>
	/// What a POS API call runs with: the session of its transaction.
	/// </summary>
	public class CallContext
	{
		/// <summary>
		/// The session of the transaction WrapCallContext opens. It is valid only during that call.
		/// </summary>
		public CallContext(ISession session)
		{
			Session = session;
		}

		public ISession Session { get; }
	}
}
