/*
 * Gives the host the plugin's navigation group. The MenuGroup getter parses the assembly's
 * GuidAttribute into the static AssemblyId, which TarifficController uses to find stored settings,
 * and then returns a group holding one settings menu item. Each call to the getter builds a new
 * SettingsPage. SetAdapter ignores its adapter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;

using Brarovo.BackApi.Core;
using Brarovo.BackApi.Core.Plugin;
using Brarovo.UI.Common.Helpers;
using LormeDor.Back.Tariffic.Settings;

namespace LormeDor.Back.Tariffic
{
    public class TarifficPlugin : INavBarPlugin
    {
        public static Guid AssemblyId;
        public MenuGroup MenuGroup
        {
            get
            {
                // If parsing fails, TryParse sets AssemblyId to Guid.Empty. The getter shows a
                // message and still returns the menu group.
                if (!Guid.TryParse(Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value, out AssemblyId))
                {
                    System.Windows.MessageBox.Show("Failed loading - please, contact support", "TarifficPlugin");
                }

                var menuItems = new List<BaseMenuItem>()
                {
                    new MenuItem(new SettingsPage("Настройки тарифов"), "Настройки тарифов")
                };

                return new MenuGroup("Тарифы", menuItems.ToArray(), "LormeDor_Tariffic_PluginGroup");
            }
        }
        public void SetAdapter(IPluginAdapter adapter)
        {
        }
    }
}
