/*
 * Keeps constant strings, visible only within this assembly, in two nested classes: executable
 * file names for three programs and three folder names.
 */
namespace Brarovo.Common.Deployment
{
    internal static class DeploymentConsts
    {
        public static class ExecFileName
        {
            public const string Office = "BackOffice.exe";
            public const string Front = "braratroFront.Net.exe";
            public const string FineReaderEngine = "Engine80LicenseManager.exe";
        }

        public static class FolderNames
        {
            public const string ServerFolder = "Server";
            public const string OfficeFolder = "Office";
            public const string FrontFolder = "Front.Net";
        }
    }
}
