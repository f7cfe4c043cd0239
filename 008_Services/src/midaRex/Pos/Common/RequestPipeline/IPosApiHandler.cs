namespace midaRex.Pos.Common.RequestPipeline
{
	/// <summary>
	/// One step of a POS API call. The variance lets a handler of a base request or a derived
	/// response stand in.
	/// </summary>
	public interface IPosApiHandler<in TRequest, out TResponse>
	{
		/// <param name="p">Arguments of the front error message.</param>
		TResponse Handle(TRequest request, params object[] p);
	}
}
