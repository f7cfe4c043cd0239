// Stand-in for the back-office host (not rebuilt here): a plug-in's stored settings.
using System;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    public class PluginSettings : PersistedEntity
    {
        public PluginSettings(Guid id, Guid pluginKey, string displayName, string rawValue)
        {
            Id = id;
            PluginKey = pluginKey;
            DisplayName = displayName;
            RawValue = rawValue;
        }

        public Guid PluginKey { get; }

        public string DisplayName { get; }

        public string RawValue { get; set; }
    }
}
