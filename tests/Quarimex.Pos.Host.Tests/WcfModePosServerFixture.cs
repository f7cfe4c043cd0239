namespace Quarimex.Pos.Host.Tests;

/// <summary>
/// The POS server's container as Program builds it in WCF mode (useWcf true).
/// </summary>
public sealed class WcfModePosServerFixture : PosServerFixture
{
    /// <summary>
    /// Passes true for useWcf both into the settings and into InitPosState.
    /// </summary>
    public WcfModePosServerFixture() : base(true)
    {
    }
}
