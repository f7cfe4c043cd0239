namespace Brarovo.Deployment
{
    /// <summary>Identity (kind) of an installed product component.</summary>
    public enum ProductComponentIdentity
    {
    }
}
