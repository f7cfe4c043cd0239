namespace Brarovo.Data
{
    /// <summary>An HTTP header of the server's remote calls.</summary>
    public sealed class RPCHeader
    {
        public RPCHeader(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
