namespace Brarovo.Data
{
    /// <summary>Status of a server REST call result.</summary>
    public enum ServiceResultStatus
    {
        SUCCESS
    }
}
