// Stand-in for the back-office host (not rebuilt here): the base of a plug-in's tab page.
using Brarovo.Framework.UI.BackOffice;

namespace Brarovo.BackApi.Core
{
    public abstract class PluginTabPageBase : BaseTabPage
    {
        protected PluginTabPageBase(string baseTabName) : base(baseTabName)
        {
        }
    }
}
