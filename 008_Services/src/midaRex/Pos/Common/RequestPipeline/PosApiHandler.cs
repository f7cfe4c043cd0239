using System;

namespace midaRex.Pos.Common.RequestPipeline
{
	/// <summary>
	/// A handler doing what the given function does.
	/// </summary>
	public class PosApiHandler<TRequest, TResponse> : IPosApiHandler<TRequest, TResponse>
	{
		private readonly Func<TRequest, TResponse> handle;

		public PosApiHandler(Func<TRequest, TResponse> handle)
		{
			this.handle = handle;
		}

		/// <summary>
		/// The extra arguments are ignored. Only the request reaches the function.
		/// </summary>
		public TResponse Handle(TRequest request, params object[] p) => handle(request);
	}
}
