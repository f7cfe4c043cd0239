// Stand-in for the back-office host (not rebuilt here): an entry of a menu group.
namespace Brarovo.BackApi.Core.Plugin
{
    public abstract class BaseMenuItem
    {
    }
}
