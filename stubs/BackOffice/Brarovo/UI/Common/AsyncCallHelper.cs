// Stand-in for the back-office host (not rebuilt here): runs a host service call for a plug-in and returns its result.
using Brarovo.Common;

namespace Brarovo.UI.Common
{
    public class AsyncCallHelper<T>
    {
        public T Call(IServiceMethodCall<T> call)
        {
            return call.Execute();
        }
    }
}
