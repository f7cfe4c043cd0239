// Stand-in for the back-office host (not rebuilt here): turns a plug-in's settings into PluginSettings.RawValue and back (JSON).
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brarovo.Common.Plugins
{
    public static class PluginSettingsService
    {
        static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        public static string Serialize(List<Setting> settings)
        {
            return JsonConvert.SerializeObject(settings, typeof(List<Setting>), JsonSettings);
        }

        public static List<Setting> Deserialize(string rawValue)
        {
            return JsonConvert.DeserializeObject<List<Setting>>(rawValue, JsonSettings) ?? new List<Setting>();
        }
    }
}
