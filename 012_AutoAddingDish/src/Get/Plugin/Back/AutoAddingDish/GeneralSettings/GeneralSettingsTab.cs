/*
 * Defines a back-office settings tab that identifies itself by a fixed id, shows its base name as
 * the title and hosts a GeneralSettingsHost control.
 */
using System.Windows.Forms;
using Brarovo.Framework.Imaging;
using Brarovo.Framework.UI.Common;

using Brarovo.Framework.UI.BackOffice;

namespace Get.Plugin.Back.AutoAddingDish.GeneralSettings
{
    public class GeneralSettingsTab : BaseTabPage
    {

        private const string idPrefix = "ExternalGeneralSettingsTab";

        // конструктор вкладки
        public GeneralSettingsTab(string baseTabName) : base(baseTabName)
        {
            // Help index the tab passes to the base page; the base class decides how it is used.
            tabHelpIndex = 2051;

        }

        // инициализация контрола вкладки
        public override UserControl CreateControl()
        {
            return new GeneralSettingsHost();
        }


        // идентификатор вкладки
        public override string GetTabPageId()
        {
            return idPrefix;
        }

        // локализованное имя вкладки
        public override string GetTabPageName()
        {
            return tabBaseName;
        }

        // заполнение контрола данными
        public override bool LoadData(UserControl control)
        {
            // Reports success without reading anything into the control, so opening the tab never
            // fails at this step.
            return true;
        }

        // когда вкладка закроется
        public override bool Closed(UserControl control)
        {
            return true;
        }
    }
}
