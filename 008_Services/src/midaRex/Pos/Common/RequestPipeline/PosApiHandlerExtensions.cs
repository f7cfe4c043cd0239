using System;
using System.Diagnostics;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using midaRex.Pos.Synchronization.Metrics;
using Newtonsoft.Json;
using Quarimex.Pos.Contracts.Data;

namespace midaRex.Pos.Common.RequestPipeline
{
	/// <summary>
	/// The steps a POS API call goes through.
	/// </summary>
	public static class PosApiHandlerExtensions
	{
		/// <summary>
		/// Runs the call in a transaction, with its context.
		/// </summary>
		public static IPosApiHandler<TRequest, TResponse> WrapCallContext<TRequest, TResponse>(
			this IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> handler, ISessionManager sessionManager)
		{
			// One transaction per call. The handler gets a new context around its session, and the
			// response is returned once CallTransacted returns.
			return new PosApiHandler<TRequest, TResponse>(request =>
				sessionManager.CallTransacted(session => handler.Handle(Tuple.Create(new CallContext(session), request))));
		}

		/// <summary>
		/// Calls with cached requests of one type run one at a time.
		/// </summary>
		public static IPosApiHandler<TRequest, TResponse> WrapTypeConditionalLock<TRequest, TResponse>(
			this IPosApiHandler<TRequest, TResponse> handler, ISharedCacheProvider cacheProvider)
		{
			// Decided by the type parameter, not the runtime request. Request types that aren't
			// cached get the handler back unwrapped.
			if (!typeof(IPosCachedRequest).IsAssignableFrom(typeof(TRequest)))
			{
				return handler;
			}

			return new PosApiHandler<TRequest, TResponse>(request =>
			{
				// The lock key is the request type's full name. Methods sharing a request type
				// therefore share one lock.
				lock (cacheProvider.GetLock(typeof(TRequest).FullName))
				{
					return handler.Handle(request);
				}
			});
		}

		/// <summary>
		/// The same request of the same method is answered from the shared cache.
		/// </summary>
		public static IPosApiHandler<TRequest, TResponse> WrapCachingHandler<TRequest, TResponse>(
			this IPosApiHandler<TRequest, TResponse> handler, ILog log, ISharedCacheProvider cacheProvider, string methodName)
			where TRequest : IPosCachedRequest
		{
			return new PosApiHandler<TRequest, TResponse>(request =>
			{
				// The key is the method name plus the request's JSON, so requests equal in every
				// serialized field share one answer. Example: method "m" with request {"A":1}
				// gives the key m:{"A":1}.
				var key = methodName + ":" + JsonConvert.SerializeObject(request);
				if (cacheProvider.TryGet(key, out var cached))
				{
					log.Debug($"{methodName}: answered from the cache.");
					// The cast assumes each method name always stores the same response type.
					return (TResponse)cached;
				}

				var response = handler.Handle(request);
				// Responses are stored as they are, null included, and stay until Clear.
				cacheProvider.Set(key, response);
				return response;
			});
		}

		/// <summary>
		/// A call that is not cached may change what cached calls answer: the cache is dropped after it.
		/// </summary>
		public static IPosApiHandler<TRequest, TResponse> WrapSkipCachingHandler<TRequest, TResponse>(
			this IPosApiHandler<TRequest, TResponse> handler, ISharedCacheProvider cacheProvider)
		{
			return new PosApiHandler<TRequest, TResponse>(request =>
			{
				// Clear runs only after the call returns. A call that throws leaves the cache as
				// it was.
				var response = handler.Handle(request);
				cacheProvider.Clear();
				return response;
			});
		}

		public static IPosApiHandler<TRequest, TResponse> WrapExecutionTimeHandler<TRequest, TResponse>(
			this IPosApiHandler<TRequest, TResponse> handler, ILog log, string methodName, IExecTimeMetricService metricService, ISessionManager sessionManager)
		{
			return new PosApiHandler<TRequest, TResponse>(request =>
			{
				// The finally block logs and registers the time for calls that throw as well.
				var stopwatch = Stopwatch.StartNew();
				try
				{
					return handler.Handle(request);
				}
				finally
				{
					log.Debug($"{methodName} took {stopwatch.ElapsedMilliseconds} ms.");
					metricService.Register(methodName, stopwatch.Elapsed);
				}
			});
		}
	}
}
