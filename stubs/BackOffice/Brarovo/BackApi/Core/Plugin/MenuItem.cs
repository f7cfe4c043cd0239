// Stand-in for the back-office host (not rebuilt here): a menu entry that opens a tab page.
using Brarovo.Framework.UI.BackOffice;

namespace Brarovo.BackApi.Core.Plugin
{
    public class MenuItem : BaseMenuItem
    {
        public MenuItem(BaseTabPage page, string name)
        {
            Page = page;
            Name = name;
        }

        public BaseTabPage Page { get; }

        public string Name { get; }
    }
}
