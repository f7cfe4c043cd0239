/*
 * Keeps per-call named values in a dictionary held by AsyncLocal, so a value set in a flow is seen
 * by the code that flow awaits. GetValue returns null for a missing key.
 */
using System.Collections.Generic;
using System.Threading;

namespace midaRex.Pos.Common
{
	/// <summary>
	/// Values of the current call (terminal, client address), carried through async flows.
	/// </summary>
	public static class ThreadLocalCollection
	{
		private static readonly AsyncLocal<Dictionary<string, object>> Values = new AsyncLocal<Dictionary<string, object>>();

		/// <summary>
		/// The dictionary is created on first access in each flow that has none.
		/// </summary>
		private static Dictionary<string, object> Current => Values.Value ?? (Values.Value = new Dictionary<string, object>());

		public static void SetValue(string key, object value)
		{
			Current[key] = value;
		}

		public static void SetIfHasValue(string key, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				SetValue(key, value);
			}
		}

		public static object GetValue(string key)
		{
			return Current.TryGetValue(key, out var value) ? value : null;
		}
	}
}
