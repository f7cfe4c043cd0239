/*
 * Builds the offline status from the last exchange times in the server state, the offline
 * threshold, the stored organization and POS settings, and the sync service's last error. The
 * session is only read.
 */
using jalneLio.Common;
using jalneLio.Common.Enums;
using jalneLio.Common.Hibernate;
using NHibernate;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;

namespace midaRex.Pos.Synchronization.Services
{
    /// <summary>
    /// The POS is offline when its last exchange with Main failed, or none succeeded within the offline threshold.
    /// </summary>
    public class OfflineStatusChecker : IOfflineStatusChecker
    {
        private readonly PosServerState posServerState;
        private readonly PosSettingsManager posSettingsManager;
        private readonly UniformSynchronizeService synchronizeService;

        public OfflineStatusChecker(PosServerState posServerState, PosSettingsManager posSettingsManager, UniformSynchronizeService synchronizeService)
        {
            this.posServerState = posServerState;
            this.posSettingsManager = posSettingsManager;
            this.synchronizeService = synchronizeService;
        }

        public OfflineStatus GetOfflineStatus(ISession session)
        {
            var info = posServerState.SyncExchangeInfo;
            var lastSuccess = info.LastSuccessExchangeTime;
            // Lifted arithmetic: when no exchange has succeeded, the period is null.
            var noExchangePeriod = SystemTime.UtcNow - lastSuccess;
            // Null settings give IsOfflineNotSupported false.
            var organizationSettings = OrganizationSettingsManager.TryGetSettings(session);
            return new OfflineStatus
            {
                IsOffline = lastSuccess == null || info.LastExchangeTime != lastSuccess || noExchangePeriod > posSettingsManager.OfflineThreshold,
                LastExchangeDate = lastSuccess,
                NoExchangePeriod = noExchangePeriod,
                IsOfflineNotSupported = organizationSettings != null && organizationSettings.GuestsCheckinMode == GuestsCheckinMode.Online,
                IsProblemProcessingRequest = synchronizeService.LastErrorIsProblemProcessingRequest,
                IsPosSettingsAbsent = session.TryGetSingleton<PosSettings>() == null
            };
        }
    }
}
