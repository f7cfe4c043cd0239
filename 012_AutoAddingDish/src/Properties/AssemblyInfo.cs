using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Get.Plugin.Back.AutoAddingDish")]
[assembly: AssemblyProduct("Get.Plugin.Back.AutoAddingDish")]
[assembly: ComVisible(false)]

// ConfigurationPlugin.MenuGroup reads this as the plug-in's settings key (PluginSettings.PluginKey).
[assembly: Guid("3d8f5b2e-9c41-4f7a-b6e2-1a5c7d9e0f12")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
