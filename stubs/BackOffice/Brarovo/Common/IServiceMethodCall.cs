// Stand-in for the back-office host (not rebuilt here): a host service call, run when the caller asks for it.
namespace Brarovo.Common
{
    public interface IServiceMethodCall<T>
    {
        T Execute();
    }
}
