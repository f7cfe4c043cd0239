using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Get.Plugin.Back.AutoAddingDish.GeneralSettings
{
    /// <summary>
    /// The tab's WinForms control: hosts the WPF GeneralSettingsControl.
    /// </summary>
    public class GeneralSettingsHost : UserControl
    {
        public GeneralSettingsHost()
        {
            Dock = DockStyle.Fill;
            // ElementHost carries the WPF control inside WinForms; both fill, so the WPF control
            // resizes with the tab.
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new GeneralSettingsControl() });
        }
    }
}
