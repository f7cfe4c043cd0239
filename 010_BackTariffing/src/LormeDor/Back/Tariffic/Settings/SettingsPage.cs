/*
 * Registers the tariff settings tab with the host. CreateControl builds a SettingsControl plus
 * another controller bound to it, and LoadData calls that controller. LoadData therefore needs
 * CreateControl to have run first, because Controller is set only there.
 */
using System.Windows.Forms;

using Brarovo.BackApi.Core;

namespace LormeDor.Back.Tariffic.Settings
{
    class SettingsPage : PluginTabPageBase
    {
        TarifficController Controller;
        public SettingsPage(string baseTabName) : base(baseTabName)
        {
            tabHelpIndex = 2050;
        }

        public override UserControl CreateControl()
        {
            var control = new SettingsControl();

            Controller = new TarifficController(control);

            return control;
        }

        public override bool LoadData(UserControl control)
        {
            Controller.OnLoadData();

            return true;
        }

        public override string GetTabPageId()
        {
            return tabBaseName;
        }

        public override bool Closed(UserControl control)
        {
            return base.Closed(control);
        }
    }
}
