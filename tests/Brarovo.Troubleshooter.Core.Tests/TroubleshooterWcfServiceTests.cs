/*
 * Runs TroubleshooterWcfService against a throwaway users folder. Each test instance points the
 * static UsersHelper.UsersFolder at a new temporary directory and deletes it on dispose. AppFile
 * lays files out under one user's roaming application data so the service finds them there. The
 * tests cover refusing a missing or unsigned installer, listing components with their installed
 * state and data collectors, and zipping only the chosen collectors' files within a date range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Brarovo.Troubleshooter.Core;
using Brarovo.Troubleshooter.Core.Contracts;
using Brarovo.Troubleshooter.Core.Helper;
using Xunit;
using static Brarovo.Troubleshooter.Core.Contracts.RunApplicationResult;

namespace Brarovo.Troubleshooter.Core.Tests
{
    public class TroubleshooterWcfServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the GUID suffix gives each one its own
        /// folder, so tests never see each other's files.
        /// </summary>
        private readonly string usersFolder = Path.Combine(Path.GetTempPath(), "troubleshooter-users-" + Guid.NewGuid().ToString("N"));
        private readonly TroubleshooterWcfService service = new TroubleshooterWcfService();

        public TroubleshooterWcfServiceTests()
        {
            // The folder is a static setting, so it is set again before every test.
            UsersHelper.UsersFolder = usersFolder;
        }

        public void Dispose()
        {
            if (Directory.Exists(usersFolder))
                Directory.Delete(usersFolder, true);
        }

        private string AppFile(string app, string path, string text)
        {
            // The layout is users folder, user, AppData/Roaming/braratro, application folder, then
            // the relative path. Any missing directories are created first.
            var file = Path.Combine(usersFolder, "alice", "AppData", "Roaming", "braratro", app, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void ExecuteApplication_RefusesMissingFileAndWrongSignature()
        {
            var signature = Convert.ToBase64String(new byte[128]);
            // The missing file is reported before the signature matters.
            Assert.Equal(ExecuteApplicationResult.FileNotExists, service.ExecuteApplication(Path.Combine(usersFolder, "setup.exe"), signature, "").ExecutionResult);

            var installer = AppFile("Installers", "setup.sh", "#!/bin/sh\ntouch started\n");
            var result = service.ExecuteApplication(installer, signature, "");

            Assert.Equal(ExecuteApplicationResult.SignatureIsInvalid, result.ExecutionResult);
            Assert.Null(result.ExitCode);
            // Running the script would create "started" next to it. The file's absence and the
            // null exit code show nothing was executed.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(installer), "started")));
        }

        [Fact]
        public void GetComputerInfo_ListsComponentsAndOldFrontOfAUser()
        {
            // A CashServer config alone makes the first component, Front, count as installed,
            // while BackOffice does not.
            AppFile("CashServer", "config.xml", "<config />");

            var info = service.GetComputerInfo();

            Assert.Equal(Environment.MachineName, info.ComputerName);
            Assert.Equal(new[] { "Front", "BackOffice", "RmsServer", "ChainOffice", "ChainServer" }, info.Components.Select(c => c.Id));
            Assert.True(info.Components[0].IsInstalled);
            Assert.False(info.Components[1].IsInstalled);
            Assert.Equal(6, info.Components[0].DataCollectors.Count);
            Assert.Equal("ChainServerLogs", info.Components[4].DataCollectors.Single().Id);
        }

        [Fact]
        public void CollectData_ZipsFilesOfChosenCollectorsInPeriod()
        {
            AppFile("CashServer", "config.xml", "<config />");
            AppFile("CashServer", Path.Combine("Logs", "today.log"), "today");
            // This log's write time is set ten days back, outside the one-day range, so it is left
            // out.
            File.SetLastWriteTime(AppFile("CashServer", Path.Combine("Logs", "old.log"), "old"), DateTime.Today.AddDays(-10));
            // This file belongs to a collector that was not requested, so it is left out.
            AppFile("RMS", Path.Combine("Logs", "office.log"), "office");

            var request = new CollectDataRequest
            {
                FromDate = DateTime.Today.AddDays(-1),
                ToDate = DateTime.Today,
                DataCollectorsId = new List<string> { "FrontConfigs", "FrontLogs", "Unknown" }
            };

            using (var zip = new ZipArchive(service.CollectData(request)))
            {
                // Entry names are application, user, then the relative path with forward slashes.
                // Ordinal sorting makes the comparison independent of entry order.
                Assert.Equal(new[] { "CashServer/alice/Logs/today.log", "CashServer/alice/config.xml" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
                using (var reader = new StreamReader(zip.GetEntry("CashServer/alice/Logs/today.log").Open()))
                {
                    Assert.Equal("today", reader.ReadToEnd());
                }
            }
        }
    }
}
