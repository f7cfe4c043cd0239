// Stand-in for the back-office host (not rebuilt here): shows the plug-ins' menu groups, opens a menu item's tab
// (CreateControl, LoadData) and closes it (Closed, then the control is disposed).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.BackApi.Core.Plugin;
using Brarovo.Framework.UI.BackOffice;
using MenuItem = Brarovo.BackApi.Core.Plugin.MenuItem;

namespace Brarovo.BackOffice.Shell
{
    public class ShellForm : Form
    {
        readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill, TabStop = false };

        public ShellForm(IEnumerable<INavBarPlugin> plugins)
        {
            Text = "Back office (stand-in)";
            Size = new Size(900, 600);

            var menu = new MenuStrip();
            foreach (var group in plugins.Select(p => p.MenuGroup))
            {
                var groupItem = new ToolStripMenuItem(group.Name) { Name = group.Id };
                foreach (var item in group.Items.OfType<MenuItem>())
                {
                    var page = item.Page;
                    groupItem.DropDownItems.Add(item.Name ?? page.GetTabPageName(), null, (s, e) => OpenTab(page));
                }
                menu.Items.Add(groupItem);
            }
            menu.Items.Add("Закрыть вкладку", null, (s, e) => CloseTab(_tabs.SelectedTab));

            Controls.Add(_tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;

            FormClosing += (s, e) => _tabs.TabPages.Cast<TabPage>().ToList().ForEach(CloseTab);
        }

        void OpenTab(BaseTabPage page)
        {
            var open = _tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => ((BaseTabPage)t.Tag).GetTabPageId() == page.GetTabPageId());
            if (open != null)
            {
                _tabs.SelectedTab = open;
                return;
            }

            var control = page.CreateControl();
            var tab = new TabPage(page.GetTabPageName()) { Tag = page };
            tab.Controls.Add(control);
            _tabs.TabPages.Add(tab);
            _tabs.SelectedTab = tab;
            page.LoadData(control);
        }

        void CloseTab(TabPage tab)
        {
            if (tab == null || !((BaseTabPage)tab.Tag).Closed((UserControl)tab.Controls[0]))
            {
                return;
            }

            _tabs.TabPages.Remove(tab);
            tab.Dispose();
        }
    }
}
