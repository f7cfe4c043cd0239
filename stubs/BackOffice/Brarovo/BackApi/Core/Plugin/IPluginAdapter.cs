// Stand-in for the back-office host (not rebuilt here): what the host hands a plug-in in SetAdapter; the plug-ins here call none of it.
namespace Brarovo.BackApi.Core.Plugin
{
    public interface IPluginAdapter
    {
    }
}
