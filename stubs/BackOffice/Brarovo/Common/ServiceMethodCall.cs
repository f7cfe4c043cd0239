// Stand-in for the back-office host (not rebuilt here): a host service call that runs the given function.
using System;

namespace Brarovo.Common
{
    public class ServiceMethodCall<T> : IServiceMethodCall<T>
    {
        readonly Func<T> _call;

        public ServiceMethodCall(Func<T> call)
        {
            _call = call;
        }

        public T Execute()
        {
            return _call();
        }
    }
}
