/*
 * Reads the single PosSettings row, each call inside its own transaction from the session manager.
 * GetPosSettings uses GetSingleton, while TryGetPosSettings uses TryGetSingleton, whose null
 * result for a missing row OrganizationSettingsManager relies on.
 */
using Quarimex.Pos.Domain.BO;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;

namespace Quarimex.Pos.Domain
{
	public class PosSettingsProvider : IPosSettingsProvider
	{
		private readonly ISessionManager sessionManager;

		public PosSettingsProvider(ISessionManager sessionManager)
		{
			this.sessionManager = sessionManager;
		}

		public PosSettings GetPosSettings()
		{
			return sessionManager.CallTransacted(session => session.GetSingleton<PosSettings>());
		}

		public PosSettings TryGetPosSettings()
		{
			return sessionManager.CallTransacted(session => session.TryGetSingleton<PosSettings>());
		}
	}
}
