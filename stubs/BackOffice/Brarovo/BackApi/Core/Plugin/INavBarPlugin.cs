// Stand-in for the back-office host (not rebuilt here): a plug-in that adds a menu group to the host's navigation bar.
namespace Brarovo.BackApi.Core.Plugin
{
    public interface INavBarPlugin
    {
        MenuGroup MenuGroup { get; }

        void SetAdapter(IPluginAdapter adapter);
    }
}
