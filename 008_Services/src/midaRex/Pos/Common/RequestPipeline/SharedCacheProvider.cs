/*
 * An in-memory store of responses and of lock objects per key. Clear drops the cached values but
 * keeps the locks, so a key keeps the same lock object.
 */
using System.Collections.Concurrent;

namespace midaRex.Pos.Common.RequestPipeline
{
	public class SharedCacheProvider : ISharedCacheProvider
	{
		private readonly ConcurrentDictionary<string, object> locks = new ConcurrentDictionary<string, object>();
		private readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object>();

		public object GetLock(string key) => locks.GetOrAdd(key, _ => new object());

		public bool TryGet(string key, out object value) => values.TryGetValue(key, out value);

		public void Set(string key, object value) => values[key] = value;

		public void Clear() => values.Clear();
	}
}
