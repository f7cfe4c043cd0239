/*
 * Holds the application settings in one static instance, which Initialize replaces; the typed
 * getters all read through GetValue.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace midaRex.Pos.Common.Config
{
	/// <summary>
	/// The application settings: the exe's config sections with the user's overrides applied.
	/// </summary>
	public class AppSettingsProvider
	{
		private readonly NameValueCollection settings;

		private AppSettingsProvider(NameValueCollection settings)
		{
			this.settings = settings;
		}

		public static AppSettingsProvider Instance { get; private set; }

		public static void Initialize(NameValueCollection settings)
		{
			Instance = new AppSettingsProvider(settings);
		}

		public string GetValue(string key)
		{
			// A missing key throws ConfigurationErrorsException, and the bool and int getters
			// throw FormatException on text that does not parse.
			return settings[key] ?? throw new ConfigurationErrorsException("Setting '" + key + "' is missing");
		}

		public bool GetBoolValue(string key)
		{
			return bool.Parse(GetValue(key));
		}

		public int GetIntValue(string key)
		{
			return int.Parse(GetValue(key));
		}

		public bool TryGetBoolValue(string key, out bool value)
		{
			value = false;
			// A missing or unparsable value returns false and leaves value false.
			return settings[key] != null && bool.TryParse(settings[key], out value);
		}
	}
}
