// Stand-in for the back-office host (not rebuilt here): where plug-ins get the host's services.
namespace Brarovo.Data
{
    public static class ServiceClientFactory
    {
        public static FrontUpdateService FrontUpdateService { get; } = new FrontUpdateService();
    }
}
