/*
 * Keeps setting overrides in appSettings.overrides in the product's app-data folder, one key=value
 * per line. OverrideConfigValue reloads the file, sets one boolean in lowercase and rewrites the
 * whole file, under the same lock that LoadOverrides uses.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using jalneLio.Common;
using jalneLio.Common.Logging;

namespace midaRex.Pos.Common.Config
{
	/// <summary>
	/// Setting overrides kept as "key=value" lines in the product's app-data folder; they win over the exe's config.
	/// </summary>
	public static class ConfigUtils
	{
		private static readonly object FileLock = new object();

		public static string ProductDirectoryName { get; set; } = "midaRex";

		public static string OverridesFilePath => Path.Combine(CommonConstants.GetAppDataLocation(ProductDirectoryName), "appSettings.overrides");

		public static string LoadOverrides(NameValueCollection appSettings, ILog log)
		{
			try
			{
				var path = OverridesFilePath;
				lock (FileLock)
				{
					if (File.Exists(path))
					{
						// Lines without '=' are skipped, and each line is split at its first '=',
						// so "a=b=c" sets a to "b=c".
						foreach (var line in File.ReadAllLines(path).Where(l => l.Contains("=")))
						{
							var i = line.IndexOf('=');
							appSettings.Set(line.Substring(0, i).Trim(), line.Substring(i + 1).Trim());
						}
					}
				}
				return path;
			}
			catch (Exception e)
			{
				log.Error("Failed to load config overrides", e);
				return null;
			}
		}

		public static bool OverrideConfigValue(string key, bool value, ILog log)
		{
			try
			{
				lock (FileLock)
				{
					var overrides = new NameValueCollection();
					// FileLock is taken again here, which the re-entrant lock allows; a null path
					// means loading failed, so nothing is written.
					var path = LoadOverrides(overrides, log);
					if (string.IsNullOrEmpty(path))
					{
						return false;
					}
					overrides.Set(key, value.ToString().ToLowerInvariant());
					File.WriteAllLines(path, overrides.AllKeys.Select(k => k + "=" + overrides[k]));
				}
				log.Info($"Config value '{key}' overridden with '{value}'");
				return true;
			}
			catch (Exception e)
			{
				log.Error("Failed to override config value " + key, e);
				return false;
			}
		}
	}
}
