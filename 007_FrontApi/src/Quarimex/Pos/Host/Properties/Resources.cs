/*
 * Fixed English messages of the POS host, for a POS server that lacks its settings or has not
 * synchronized yet.
 */
namespace Quarimex.Pos.Host.Properties
{
    public static class Resources
    {
        public const string PosSettingsDoesNotExist = "The POS server has no settings: check the connection settings of the POS server.";
        public const string SynchronizationIsRequired = "The POS server has not synchronized with the server yet: run the synchronization first.";
    }
}
