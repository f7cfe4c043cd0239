/*
 * Builds the navigation-bar menu group for automatic dish adding, holding one settings tab. Each
 * read of MenuGroup also refreshes the static AssemblyId from the assembly's GuidAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using Get.Plugin.Back.AutoAddingDish.GeneralSettings;
using Brarovo.BackApi.Core;
using Brarovo.BackApi.Core.Plugin;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Get.Plugin.Back.AutoAddingDish {
    public class ConfigurationPlugin : INavBarPlugin {
        public const string PluginName = "ConfigurationPlugin";
        /// <summary>
        /// Filled only as a side effect of reading MenuGroup, so it holds Guid.Empty until then.
        /// </summary>
        public static Guid AssemblyId;

        public MenuGroup MenuGroup {
            get {
                // On a failed parse TryParse sets AssemblyId to Guid.Empty.
                var guidParsed = Guid.TryParse(Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value,
                    out AssemblyId);

                var products = EntityManager.INSTANCE.GetAll<Product>().Where(w => w.Deleted == false).ToList();

                // A failure only shows a message, and the menu group is still built and returned.
                if (!guidParsed) {
                    MessageBox.Show("Failed getting AssemblyId");
                }

                var children = new List<BaseMenuItem>
                {
                    new MenuItem(new GeneralSettingsTab("Настройка"), null)
                };

                return new MenuGroup("Автодобавление блюд",children.ToArray(),PluginName);
            }
        }

        [Obsolete]
        public void SetAdapter(IPluginAdapter adapter) {
        }
    }
}
