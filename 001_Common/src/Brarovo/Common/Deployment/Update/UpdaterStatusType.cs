namespace Brarovo.Common.Deployment.Update
{
    public enum UpdaterStatusType
    {
        /// <summary>
        /// Implicit numbering from 0: NotExecuted is 0, and inserting a member shifts every later
        /// value.
        /// </summary>
        NotExecuted,

        Pause,

        Abort,

        Error,

        Complete,

        // идет получение информации об обновлении
        LoadingUpdateInfo,

        // информация об обновлениях получена, релевантное обновление определено, версия для обновления определена
        UpdateVersionResolved,

        Downloading
    }
}
