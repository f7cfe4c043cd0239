namespace Quarimex.Pos.Contracts.Data
{
    /// <summary>
    /// A request whose answer depends on its content only: the same request is answered from the shared cache.
    /// </summary>
    public interface IPosCachedRequest
    {
    }
}
