// Stand-in for the back-office host (not rebuilt here): a tab the host opens (CreateControl, LoadData) and closes (Closed).
using System.Windows.Forms;

namespace Brarovo.Framework.UI.BackOffice
{
    public abstract class BaseTabPage
    {
        protected string tabBaseName;
        protected int tabHelpIndex;

        protected BaseTabPage(string baseTabName)
        {
            tabBaseName = baseTabName;
        }

        public abstract UserControl CreateControl();

        public abstract bool LoadData(UserControl control);

        public abstract string GetTabPageId();

        public virtual string GetTabPageName()
        {
            return tabBaseName;
        }

        public virtual bool Closed(UserControl control)
        {
            return true;
        }
    }
}
