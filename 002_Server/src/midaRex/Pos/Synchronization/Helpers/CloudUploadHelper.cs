/*
 * Prepares and sends files for a server command. Files are read or zipped into memory as
 * FileToSend, then Upload PUTs each one and gathers the links and errors into an UploadResult. A
 * failing file does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using midaRex.Pos.Synchronization.FileUpload;

namespace midaRex.Pos.Synchronization.Helpers
{
    /// <summary>
    /// Sends files to the storage that a server command names: HTTP PUT of each file to uploadPath/name.
    /// </summary>
    public static class CloudUploadHelper
    {
        public static UploadResult Upload(List<FileToSend> files, string uploadPath, string downloadPath, Dictionary<string, string> httpHeaders)
        {
            // Paths and Errors start empty; each file adds to exactly one of them.
            var result = new UploadResult();
            foreach (var file in files)
            {
                // The catch is per file, so one failure is recorded and the loop goes on.
                try
                {
                    // A new WebClient for each file, so the headers are set again each time.
                    using (var client = new WebClient())
                    {
                        if (httpHeaders != null)
                        {
                            foreach (var header in httpHeaders)
                            {
                                client.Headers[header.Key] = header.Value;
                            }
                        }
                        // Trailing slashes are trimmed before joining, so "a/b/" and "a/b" both
                        // give "a/b/report.zip".
                        client.UploadData(uploadPath.TrimEnd('/') + "/" + file.Name, "PUT", file.Content);
                    }
                    // The link given back uses downloadPath when it is set, otherwise the upload
                    // address.
                    result.Paths.Add((downloadPath ?? uploadPath).TrimEnd('/') + "/" + file.Name);
                }
                catch (Exception ex)
                {
                    // The error is recorded as "name: message".
                    result.Errors.Add(file.Name + ": " + ex.Message);
                }
            }
            return result;
        }

        public static FileToSend GetFileToSendByPath(string path)
        {
            return new FileToSend(Path.GetFileName(path), File.ReadAllBytes(path));
        }

        /// <summary>
        /// Zips one file in memory (the file may be held open by the logger).
        /// </summary>
        public static FileToSend ReadAndZip(string path)
        {
            using (var memory = new MemoryStream())
            {
                // leaveOpen is true so the memory stream survives the archive; the archive must be
                // disposed before ToArray so the zip is complete.
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (var entry = archive.CreateEntry(Path.GetFileName(path)).Open())
                using (var source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    source.CopyTo(entry);
                }
                // "app.log" becomes "app.log.zip".
                return new FileToSend(Path.GetFileName(path) + ".zip", memory.ToArray());
            }
        }

        public static void ZipDirectory(string directory, string zipPath)
        {
            // Throws if zipPath already exists.
            ZipFile.CreateFromDirectory(directory, zipPath);
        }
    }
}
