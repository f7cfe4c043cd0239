using System.Collections.Generic;

namespace Quarimex.Pos.Domain.Settings
{
	/// <summary>
	/// Gives named properties that describe its owner (for monitoring and logs).
	/// </summary>
	public interface IPropertiesProvider
	{
		/// <summary>
		/// Returns name/value pairs where both the names and the values are strings.
		/// </summary>
		IDictionary<string, string> GetProperties();
	}
}
