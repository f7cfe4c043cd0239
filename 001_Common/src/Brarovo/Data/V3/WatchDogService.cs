/*
 * Exposes the remote "notify" operation of "WatchDogService" through three Notify overloads, each
 * sending one CheckResult through the same shared caller.
 */
namespace Brarovo.Data.V3
{
    internal class WatchDogService : IWatchDogService
    {
        private readonly RemoteMethodCaller notifyCaller;

        internal WatchDogService()
        {
            notifyCaller = new RemoteMethodCaller("WatchDogService", "notify");
            
            // Each overload below passes exactly one value, matching this single registered
            // argument.
            notifyCaller.AddArg("checkResult", typeof(CheckResult));
        }


        public IServiceMethodCall<object> Notify(CheckResult checkResult)
        {
            return notifyCaller.CreateCall<object>(new object[] { checkResult });
        }

        public void Notify(CheckResult checkResult, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            // The caller takes the handlers in the opposite order, result before error.
            notifyCaller.CallAsync(new object[] { checkResult }, resultHandler, errorHandler);
        }

        public System.Threading.Tasks.Task<object> Notify(CheckResult checkResult, object asyncState, System.TimeSpan? requestTimeout = null)
        {
            // When omitted, requestTimeout stays null and is passed to the caller unchanged.
            return notifyCaller.Call<object>(new object[] { checkResult }, asyncState, requestTimeout);
        }
    }
}
