/*
 * Parameters of an update command: installer link and signature, command-line parameters and a
 * response queue name.
 */
namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    public class UpdateVersionParameters
    {
        public string InstallerDownloadLink { get; set; }
        public string InstallerSignature { get; set; }
        public string CommandLineParameters { get; set; }
        public string ResponseQueue { get; set; }
    }
}
