namespace Brarovo.Data
{
    /// <summary>The HTTP headers of the server's remote calls.</summary>
    public static class RPCHeaders
    {
        public static readonly RPCHeader AUTH_RESULT = new RPCHeader("X-Auth-Result");
    }
}
