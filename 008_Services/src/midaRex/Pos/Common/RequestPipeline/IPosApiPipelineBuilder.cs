/*
 * A contract that turns an inner handler taking a call context into a request handler; the cached
 * variant accepts only IPosCachedRequest requests.
 */
using System;
using Quarimex.Pos.Contracts.Data;

namespace midaRex.Pos.Common.RequestPipeline
{
	public interface IPosApiPipelineBuilder
	{
		IPosApiHandler<TRequest, TResponse> WrapHandlerCached<TRequest, TResponse>(
			IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> internalHandler,
			string methodName, string frontErrorMessage) where TRequest : IPosCachedRequest;

		IPosApiHandler<TRequest, TResponse> WrapHandler<TRequest, TResponse>(
			IPosApiHandler<Tuple<CallContext, TRequest>, TResponse> internalHandler,
			string methodName, string frontErrorMessage);
	}
}
