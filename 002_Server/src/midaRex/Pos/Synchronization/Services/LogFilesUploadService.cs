/*
 * Collects the pos log files for a date range and uploads them, enforcing a total size limit.
 * PrepareLogs walks each directory from LogsCompressor. Zip files are taken as they are, and plain
 * files whose names fall within the dates are read and zipped. A read error or a missing directory
 * aborts the whole collection. Upload rejects an empty set or one over MaxSizeMb, then passes the
 * files to CloudUploadHelper and wraps its paths and errors in UploadedLogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters;
using midaRex.Pos.Synchronization.FileUpload;
using midaRex.Pos.Synchronization.Helpers;
using jalneLio.Common.Logging;

namespace midaRex.Pos.Synchronization.Services
{
    public class LogFilesUploadService
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(LogFilesUploadService));

        public UploadedLogs Upload(UploadLogsParameters commandParameters)
        {
            var logFiles = PrepareLogs(commandParameters.DateStart, commandParameters.DateEnd);

            if (logFiles.Count == 0)
            {
                var noFileError = "No files to upload";
                Log.Warn(noFileError);
                throw new FileUploadException(noFileError);
            }

            // The total is taken over the prepared FileToSend entries, not over the files on disk.
            var sizeInBytes = logFiles.Sum(f => f.SizeInBytes);

            // The limit is MaxSizeMb times 1024*1024. Example: MaxSizeMb = 5 allows up to 5242880
            // bytes, and a total exactly equal to that still passes.
            if (sizeInBytes > commandParameters.MaxSizeMb*1024*1024)
            {
                var sizeError =
                    $"Total size for files to upload {sizeInBytes} bytes exceeds maximum size {commandParameters.MaxSizeMb*1024*1024} bytes. Upload stopped.";
                Log.Warn(sizeError);
                throw new FileUploadException(sizeError);
            }

            var uploadResult = CloudUploadHelper.Upload(logFiles,
                commandParameters.UploadPath, commandParameters.DownloadPath, commandParameters.HttpHeaders);

            return new UploadedLogs(uploadResult.Paths, uploadResult.Errors);
        }

        private static List<FileToSend> PrepareLogs(DateTime dateStart, DateTime dateEnd)
        {
            var searcher = new LogSearcher(dateStart, dateEnd);
            var logFiles = new List<FileToSend>();

            foreach (var dirPath in LogsCompressor.GetLogDirectories())
            {
                if (!Directory.Exists(dirPath))
                {
                    // This ArgumentException is not a FileUploadException, so UploadLogs in
                    // CommandsProcessor does not turn it into an error response.
                    throw new ArgumentException("Directory " + dirPath + " doesn't exist");
                }

                var filesInDir = Directory.GetFiles(dirPath);
                foreach (var file in filesInDir)
                {
                    var fileName = Path.GetFileName(file);

                    try
                    {
                        // Zip files are added without any date check; only the other files go
                        // through IsLogWithinDates.
                        if (searcher.IsZip(fileName))
                        {
                            logFiles.Add(CloudUploadHelper.GetFileToSendByPath(file));
                        }
                        else if (searcher.IsLogWithinDates(fileName))
                        {
                            logFiles.Add(CloudUploadHelper.ReadAndZip(file));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Exception occurred while reading log file", ex);
                        // Only the message is kept in the new FileUploadException; the full
                        // exception is logged on the line above.
                        throw new FileUploadException(ex.Message);
                    }
                }
            }

            return logFiles;
        }
    }
}
