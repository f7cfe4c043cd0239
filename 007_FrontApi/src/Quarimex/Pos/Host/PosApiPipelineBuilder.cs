/*
 * Builds the handler chain for a POS API method around an inner handler that takes a call context
 * together with the request. Both builders apply the same steps in the same order: call context,
 * type-conditional lock, a caching step, execution-time measurement, and then
 * ExceptionWrapperHandler around the result. They differ only in the caching step.
 * WrapHandlerCached is limited to IPosCachedRequest types and uses a caching handler given the
 * method name. WrapHandler uses the skip-caching step and rejects cached request types.
 */
using System;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Exceptions;
using midaRex.Pos.Common;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Synchronization.Metrics;

namespace Quarimex.Pos.Host
{
    public class PosApiPipelineBuilder : IPosApiPipelineBuilder
    {
        private readonly ISessionManager sessionManager;
        private readonly ILog log;
        private readonly ISharedCacheProvider cacheProvider;
        private readonly IExecTimeMetricService metricService;

        public PosApiPipelineBuilder(
            ISessionManager sessionManager,
            ILog log,
            ISharedCacheProvider cacheProvider, IExecTimeMetricService metricService)
        {
            this.sessionManager = sessionManager;
            this.log = log;
            this.cacheProvider = cacheProvider;
            this.metricService = metricService;
        }

        public IPosApiHandler<TRequest, TResponse> WrapHandlerCached<TRequest, TResponse>(
            IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> internalHandler,
            string methodName, string frontErrorMessage) where TRequest : IPosCachedRequest
        {
            // Read top to bottom, each Wrap call is applied to the result of the one before it, so
            // ExceptionWrapperHandler encloses the whole chain.
            return new ExceptionWrapperHandler<TRequest, TResponse>(
                internalHandler
                    .WrapCallContext(sessionManager)
                    .WrapTypeConditionalLock(cacheProvider)
                    .WrapCachingHandler(log, cacheProvider, methodName)
					.WrapExecutionTimeHandler(log, methodName, metricService, sessionManager),
                sessionManager,
                log,
                frontErrorMessage);
        }

        public IPosApiHandler<TRequest, TResponse> WrapHandler<TRequest, TResponse>(
            IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> internalHandler,
            string methodName, string frontErrorMessage)
        {
            // Runtime check, because a generic constraint cannot exclude a type; it fails when the
            // pipeline is built, not on each call.
            if (typeof(IPosCachedRequest).IsAssignableFrom(typeof(TRequest)))
            {
                throw new InvalidOperationException("Caching builder should be used for processing requests implementing IPosCachedRequest");
            }

            return new ExceptionWrapperHandler<TRequest, TResponse>(
                internalHandler
                    .WrapCallContext(sessionManager)
                    .WrapTypeConditionalLock(cacheProvider)
                    .WrapSkipCachingHandler(cacheProvider)
					.WrapExecutionTimeHandler(log, methodName, metricService, sessionManager),
                sessionManager,
                log,
                frontErrorMessage);
        }
    }
}
