/*
 * Packs the pos database, and optionally the order store, and sends them through CloudUploadHelper
 * to the upload path named in the server command. Upload calls PrepareData, which backs up the
 * database into the app data folder, reads and zips the backup, and then deletes it. When
 * UploadOrders is set, it also backs up orders to a directory, zips that directory into a file
 * beside it, and removes both afterwards. The helper's paths and errors become the
 * UploadedDatabase result.
 */
using System.Collections.Generic;
using System.IO;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Domain;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters;
using midaRex.Pos.Synchronization.FileUpload;
using midaRex.Pos.Synchronization.Helpers;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;

namespace midaRex.Pos.Synchronization.Services
{
    public class DatabaseUploadService
    {
        private readonly DbInitializer dbInitializer;

        public DatabaseUploadService(DbInitializer dbInitializer)
        {
            this.dbInitializer = dbInitializer;
        }

        public UploadedDatabase Upload(UploadDatabaseParameters commandParameters)
        {
            var uploadResult = CloudUploadHelper.Upload(
                PrepareData(commandParameters.UploadOrders),
                commandParameters.UploadPath, commandParameters.DownloadPath, commandParameters.HttpHeaders);

            return new UploadedDatabase(uploadResult.Paths, uploadResult.Errors);
        }

        private List<FileToSend> PrepareData(bool uploadOrders)
        {
            var dataFiles = new List<FileToSend>();

            // database
            var dataLocation = CommonConstants.GetAppDataLocation("midaRex");
            var backedUpDatabase = dbInitializer.BackupDatabase(dataLocation);

            // A null path means no backup was produced; CommandsProcessor turns this
            // FileUploadException into an error response.
            if (backedUpDatabase == null)
            {
                throw new FileUploadException("No databases to upload");
            }

            try
            {
                dataFiles.Add(CloudUploadHelper.ReadAndZip(backedUpDatabase));
            }
            finally
            {
                // The backup file is deleted even if reading or zipping throws.
                File.Delete(backedUpDatabase);
            }

            // orders
            if (uploadOrders)
            {
                var backedUpOrders = Quarimex.Pos.Domain.Repositories.Order.BackupDatabase();
                // Example: a backup directory X\orders gives the zip X\orders.zip in the same
                // parent directory.
                var zipOrdersName = new DirectoryInfo(backedUpOrders).Name + ".zip";
                var zipPath = Path.Combine(Directory.GetParent(backedUpOrders).FullName, zipOrdersName);

                try
                {
                    CloudUploadHelper.ZipDirectory(backedUpOrders, zipPath);
                    dataFiles.Add(CloudUploadHelper.GetFileToSendByPath(zipPath));
                }
                finally
                {
                    // The order backup directory and its zip are deleted even if zipping or
                    // reading throws.
                    Directory.Delete(backedUpOrders, true);
                    File.Delete(zipPath);
                }
            }

            return dataFiles;
        }
    }
}
