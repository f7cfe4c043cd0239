namespace Brarovo.Data
{
    /// <summary>Result of a connection check with the server (sent back in the auth-result header).</summary>
    public enum ConnectionResult
    {
        CONNECTION_ERROR,
        INTERNAL_ERROR
    }
}
