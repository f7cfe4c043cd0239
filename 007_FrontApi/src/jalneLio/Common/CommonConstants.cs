/*
 * Holds the client protocol this build uses and works out data paths; GetAppDataLocation picks
 * MIDAREX_DATA when set, otherwise the common application data folder plus the product name, and
 * creates the folder.
 */
using System;
using System.IO;
using jalneLio.Common.Enums;

namespace jalneLio.Common
{
    public static class CommonConstants
    {
        public const ClientProtocol CurrentClientProtocol = ClientProtocol.V20ComboSizeAddedToOrderItem;

        /// <summary>
        /// Recomputed on each read, which also creates the folder.
        /// </summary>
        public static string UpdateVersionResponseQueueFileName => Path.Combine(GetAppDataLocation("midaRex"), "UpdateVersionResponseQueue.txt");

        /// <summary>
        /// Folder of the product's data (the common application data folder, or MIDAREX_DATA when set).
        /// </summary>
        public static string GetAppDataLocation(string productName)
        {
            // When MIDAREX_DATA is set, productName is ignored, so every product shares that
            // folder.
            var root = Environment.GetEnvironmentVariable("MIDAREX_DATA");
            var path = string.IsNullOrEmpty(root)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), productName)
                : root;
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
