/*
 * Carries settings as a raw string read from the JSON field raw_data.
 */
using Newtonsoft.Json;

namespace Get.AutoAddingDishData.DTOs
{
    public class SettingsResponse
    {
        [JsonProperty("raw_data")]
        public string RawData { get; set; }
    }
}
