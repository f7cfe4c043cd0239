namespace midaRex.Pos.Common.RequestPipeline
{
	/// <summary>
	/// Answers and locks shared by the calls of all terminals.
	/// </summary>
	public interface ISharedCacheProvider
	{
		/// <summary>
		/// The same key always yields the same object, so callers can lock on it.
		/// </summary>
		object GetLock(string key);

		/// <summary>
		/// False while the key has no stored answer.
		/// </summary>
		bool TryGet(string key, out object value);

		void Set(string key, object value);

		void Clear();
	}
}
