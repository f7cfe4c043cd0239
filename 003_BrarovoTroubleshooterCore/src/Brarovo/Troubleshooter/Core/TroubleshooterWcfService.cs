/*
 * Answers troubleshooting requests and announces this machine on the local network.
 * GetComputerInfo lists each component with its installed flag and the collector ids it offers.
 * CollectData maps requested ids through GetCollectors and zips the collectors' output into an
 * in-memory stream. ExecuteApplication starts an executable only after its signature verifies
 * under one of two embedded public keys, then waits for it and reports its exit code.
 * TroubleshooterServiceLoop hosts the pipe endpoint and, until its pause event is set,
 * periodically multicasts this machine's private IPv4 address and name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using log4net;
using Brarovo.Troubleshooter.Core.Contracts;
using Brarovo.Troubleshooter.Core.DataCollectors;
using Brarovo.Troubleshooter.Core.Extensions;
using Brarovo.Troubleshooter.Core.Helper;
using Brarovo.Troubleshooter.Core.Multicast;
using Brarovo.Deployment;

namespace Brarovo.Troubleshooter.Core
{
    public sealed class TroubleshooterWcfService : ITroubleshooterWcfService, ITroubleshooterPipeService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TroubleshooterWcfService));
        public static readonly TimeSpan DefaultMulticastPeriod = new TimeSpan(0, 0, 5);
        public const string DefaultMulticastIpAddress = "224.7.8.9";
        public const int DefaultMulticastPort = 8511;
        /// <summary>
        /// These are public keys in XML RSA parameter form. ExecuteApplication accepts a file whose
        /// signature verifies under either of them.
        /// </summary>
        private const string BizPublicRsaKey = @"<RSAKeyValue><Modulus>i96Ha0XmzHD384tMwQQ/EOXBoNhdcL8GE4Ew92dx/6ttkdeEB8iT06/SS9y2QILzAdp+yrL+uLEGAF/vhqFlZ9Cswyw1PmXqqp3EVHl0OPnSEWrDbJYNm4bYHuYoarRs2xYnNkzG41b4sGJH8Rf5YDXjDo9gJLXJQb4lF9BFsVs=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private const string RmsPublicKey = @"<RSAKeyValue><Modulus>2HCw+Zd2QWMdtX+IxC6sL1RaBLaJiCVdWKPjXgtiD4VyGFR9UMcOnjlaMo4DPjhPTvTmfTS50jZwp+YPOJ1SfCpH/i5rnTfhifJv/oOFrgo2LF5BnaoCOMgNXY9kKgUlS3RjMd5nsVI0L23S7iQAejDNIgiFS0amYTb9Gk14nPU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private const string temporaryArchiveName = "braratroTroubleshooterTemp.zip";
        /// <summary>
        /// GetComputerInfo and TroubleshooterServiceLoop both write this shared static field.
        /// </summary>
        private static string computerName;
        /// <summary>
        /// Holds the last address seen by the loop, so a change is logged once rather than on every
        /// pass.
        /// </summary>
        private static IPAddress computerIpAddress;      

        /// <summary>
        /// Builds fresh collector instances on every call, keyed by the same ids that
        /// GetComputerInfo advertises. A key here and an Id there must match exactly, or
        /// CollectData silently skips that requested collector.
        /// </summary>
        private static Dictionary<string, ICollector> GetCollectors()
        {
            return new Dictionary<string, ICollector>()
            {
                { "FrontConfigs", new FrontConfigsCollector() },
                { "FrontLogs", new FrontLogsCollector() },
                { "FrontEntities", new FrontEntitiesCollector() },
                { "FrontEventsAndTransactions", new FrontEventsAndTransactionsCollector() },
                { "FrontPlugins", new FrontPluginsCollector() },
                { "FrontSynchronization", new FrontSynchronizationCollector() },
                { "BackOfficeLogs", new BackOfficeLogsCollector() },
                { "BackOfficeConfigs", new BackOfficeConfigsCollector() },
                { "RmsServerLogs", new RmsServerLogsCollector() },
                { "ChainOfficeLogs", new ChainOfficeLogsCollector() },
                { "ChainOfficeConfigs", new ChainOfficeConfigsCollector() },
                { "ChainServerLogs", new ChainServerLogsCollector() },
            };
        }

        /// <summary>
        /// Получить информацию о компьютере на котором запущен сервер.
        /// </summary>
        public ComputerInfo GetComputerInfo()
        {
            // All five components are always added to the result, whatever their IsInstalled
            // value.
            UsersHelper usersHelper = new UsersHelper();

            Log.Info("Start getting computer info");
            try
            {
                computerName = Environment.MachineName;
                ComputerInfo computerInfo = new ComputerInfo
                {
                    ComputerName = computerName
                };

                Log.Info("Start getting front info");
                // Front counts as installed if the installer reports it or if UsersHelper finds
                // any user with a CashServer app folder.
                bool isOldFrontInstalled = usersHelper.AnyUserWithAppFolderExists("CashServer");
                var frontInfo = new ComponentInfo
                {
                    Id = "Front",
                    Name = "Front",
                    IsInstalled = InstallerHelper.IsFrontInstalled || isOldFrontInstalled
                };
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontConfigs", Name = "Configs" });
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontLogs", Name = "Logs" });
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontEntities", Name = "Entities" });
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontEventsAndTransactions", Name = "Events and transactions" });
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontPlugins", Name = "Plugins" });
                frontInfo.DataCollectors.Add(new DataCollectorInfo { Id = "FrontSynchronization", Name = "Synchronization" });
                computerInfo.Components.Add(frontInfo);

                Log.Info("Start getting backOffice info");
                bool isOldOfficeInstalled = usersHelper.AnyUserWithAppFolderExists("RMS");
                var backOfficeInfo = new ComponentInfo
                {
                    Id = "BackOffice",
                    Name = "BackOffice",
                    IsInstalled = InstallerHelper.IsOfficeInstalled || isOldOfficeInstalled,
                };
                backOfficeInfo.DataCollectors.Add(new DataCollectorInfo { Id = "BackOfficeLogs", Name = "Logs" });
                backOfficeInfo.DataCollectors.Add(new DataCollectorInfo { Id = "BackOfficeConfigs", Name = "Configs" });
                computerInfo.Components.Add(backOfficeInfo);

                Log.Info("Start getting rmsServer info");
                // RmsServer relies on the installer flag alone, with no per-user folder check;
                // ChainServer below does the same.
                var rmsServerInfo = new ComponentInfo
                {
                    Id = "RmsServer",
                    Name = "RmsServer",
                    IsInstalled = InstallerHelper.IsServerInstalled,
                };
                rmsServerInfo.DataCollectors.Add(new DataCollectorInfo { Id = "RmsServerLogs", Name = "Logs" });
                computerInfo.Components.Add(rmsServerInfo);

                Log.Info("Start getting chainOffice info");
                bool isOldChainInstalled = usersHelper.AnyUserWithAppFolderExists("Chain");
                var chainOfficeInfo = new ComponentInfo
                {
                    Id = "ChainOffice",
                    Name = "ChainOffice",
                    IsInstalled = InstallerHelper.IsChainOfficeInstalled || isOldChainInstalled,
                };
                chainOfficeInfo.DataCollectors.Add(new DataCollectorInfo { Id = "ChainOfficeLogs", Name = "Logs" });
                chainOfficeInfo.DataCollectors.Add(new DataCollectorInfo { Id = "ChainOfficeConfigs", Name = "Configs" });
                computerInfo.Components.Add(chainOfficeInfo);

                Log.Info("Start getting chainServer info");
                var chainServerInfo = new ComponentInfo
                {
                    Id = "ChainServer",
                    Name = "ChainServer",
                    IsInstalled = InstallerHelper.IsChainServerInstalled,
                };
                chainServerInfo.DataCollectors.Add(new DataCollectorInfo { Id = "ChainServerLogs", Name = "Logs" });
                computerInfo.Components.Add(chainServerInfo);
                return computerInfo;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                // The bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Получить логи и конфиги для данных параметров.
        /// </summary>
        /// <param name="request">Параметры сборка.</param>
        public Stream CollectData(CollectDataRequest request)
        {
            Log.Info("Start collecting data");
            var usersHelper = new UsersHelper();

            CollectorParameters parameters = new CollectorParameters(request.FromDate, request.ToDate);

            List<ICollector> collectors = new List<ICollector>();
            var availableCollectors = GetCollectors();

            // Unknown ids are skipped without error. A repeated id adds the same collector
            // instance twice, since the dictionary holds one instance per key.
            foreach (string dataCollectorId in request.DataCollectorsId)
            {
                if (availableCollectors.ContainsKey(dataCollectorId))
                {
                    collectors.Add(availableCollectors[dataCollectorId]);
                }
            }

            var retVal = new MemoryStream();

            // The true argument is leaveOpen: disposing the archive finishes writing the zip but
            // leaves the MemoryStream open so it can be returned.
            using (var zip = new ZipArchive(retVal, ZipArchiveMode.Create, true))
            {
                var aggregateCollector = new AggregateCollector(collectors);
                aggregateCollector.Collect(usersHelper, parameters, zip);
            }

            // Rewinds the stream so the caller reads from the first byte; the caller then owns the
            // stream and must dispose it.
            retVal.Position = 0;
            return retVal;
        }
        
        public bool Ping()
        {
            // Returns true whenever the call reaches the service, so a completed call is itself
            // the answer.
            return true;
        }

        /// <summary>
        /// Starts application at a given path and with specific command line parameters.
        /// </summary>
        /// <param name="path">Full path to executable.</param>
        /// <param name="signature">Executable file signature to check against BIZ and RMS public keys.</param>
        /// <param name="parameters">Command line parameters.</param>
        /// <param name="preferredSessionId">If zero, process is started in current session, otherwise process is started on default desktop of specified session. Defaults to zero.</param>
        public RunApplicationResult ExecuteApplication(string path, string signature, string parameters, int preferredSessionId = 0)
        {
            if(path == null) throw new ArgumentNullException("path");
            if(signature == null) throw new ArgumentNullException("signature");

            Log.Info($"Executing '{path}' with parameters '{parameters}'. Preferred SessionId: {preferredSessionId}, Signature: '{signature}'");

            // A missing file returns FileNotExists before any signature check or file open.
            if(!File.Exists(path))
            {
                return new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.FileNotExists, null);
            }

            // The executable is kept open without write or delete sharing so that the verified file is the one started.
            using (var image = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The file passes if either key verifies it, and each check rewinds the stream so
                // the second one hashes the whole file again. A signature that is not valid Base64
                // throws FormatException out of this method, because no handler here catches it.
                if(IsValidFileSignature(image, BizPublicRsaKey, signature) == false && IsValidFileSignature(image, RmsPublicKey, signature) == false)
                {
                    Log.Warn("Executable signature is invalid.");
                    return new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.SignatureIsInvalid, null);
                }

                // UseShellExecute false starts the executable directly. For a relative path,
                // WorkingDirectory is null, so the child inherits this process's current
                // directory.
                var startInfo = new ProcessStartInfo(path, parameters)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = Path.IsPathRooted(path) ? Path.GetDirectoryName(path) : null
                };

                // Session 0 means the current session; any other id first tries the
                // session-specific start below.
                var runInCurrentSession = preferredSessionId == 0;
                Process process = null;

                if (!runInCurrentSession)
                {
                    try
                    {
                        Log.Info("Trying to start elevated process on active desktop.");
                        process = ProcessRunner.StartElevatedOnActiveDesktop(startInfo, preferredSessionId);
                        // If the runner returns null, process stays null, so nothing is awaited
                        // later and the result remains Success.
                        if (process == null)
                        {
                            Log.Warn("Unable to get exit code for started process.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Warn($"Failed to start process on active desktop: {ex.Message}. Falling back to regular start.", ex);
                        // If the session-specific start throws, the method retries as a plain
                        // Process.Start in the current session.
                        runInCurrentSession = true;
                    }
                }

                // Success is the default and is replaced only by a nonzero exit code or an
                // exception.
                var result = new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.Success, null);

                try
                {
                    if (runInCurrentSession)
                    {
                        Log.Info("Starting process in current context.");
                        // A null from Process.Start becomes an exception, which the catch below
                        // turns into UnknownError.
                        process = Process.Start(startInfo) ?? throw new InvalidOperationException($"Process for '{startInfo.FileName}' not started.");
                    }

                    if (process != null)
                    {
                        using (process)
                        {
                            // Blocks until the child exits, so the service call lasts as long as
                            // the child runs.
                            process.WaitForExit();

                            Log.Info($"Application exited with code {process.ExitCode}");
                            // For example, exit code 3 yields CompletedWithCode carrying 3, while
                            // exit code 0 keeps Success.
                            if (process.ExitCode != 0)
                            {
                                result = new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.CompletedWithCode, process.ExitCode);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"Failed with message: {ex.Message}", ex);
                    result = new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.UnknownError, null);
                }

                return result;
            }
        }

        /// <summary>
        /// Runs until pauseEvent is set, keeping the pipe host open and multicasting the
        /// announcement packet once per period. It returns when the event is set, and throws if no
        /// private IPv4 address is found.
        /// </summary>
        public static void TroubleshooterServiceLoop(ManualResetEvent pauseEvent, TimeSpan multicastPeriod, string multicastIpAddress, int multicastPort)
        {
            using (var host = new ServiceHost(typeof(TroubleshooterWcfService)))
            {
                // Only the pipe contract gets an endpoint here, on the local named-pipe address.
                host.AddServiceEndpoint(typeof(ITroubleshooterPipeService), new NetNamedPipeBinding(), "net.pipe://localhost/TroubleshooterService/");
                host.Open();
                var behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                Log.Info($"Service behavior: InstanceContextMode = {behavior.InstanceContextMode}, ConcurrencyMode = {behavior.ConcurrencyMode}");

                using (var multicastClient = new MulticastClient(multicastIpAddress, multicastPort))
                {
                    multicastClient.Open();

                    computerName = Environment.MachineName;
                    // GetByteCount gives the exact UTF-8 length, so the name fits exactly after
                    // the header.
                    var maxByteCount = Encoding.UTF8.GetByteCount(computerName);
                    // The packet layout is bytes 0–3 for the IPv4 address, bytes 4–7 for the
                    // name's byte count and bytes 8 onward for the UTF-8 name. For example, a name
                    // "PC1" of 3 bytes gives an 11-byte packet.
                    var buf = new byte[maxByteCount + 8];
                    Encoding.UTF8.GetBytes(computerName, 0, computerName.Length, buf, 8);

                    // BitConverter writes the count in this machine's byte order.
                    var sizeBytes = BitConverter.GetBytes(maxByteCount);
                    Array.Copy(sizeBytes, 0, buf, 4, 4);

                    // WaitOne returns false on timeout, so each timeout sends one packet and the
                    // first packet goes out only after a full period. Once the event is set, the
                    // loop ends and the using blocks close the client and then the host.
                    while (!pauseEvent.WaitOne(multicastPeriod, false))
                    {
                        IPAddress ipAddress = GetPrivateNetworkIpv4Address();
                        // This exception ends the loop, disposes the client and host, and
                        // propagates to the caller.
                        if (ipAddress == null)
                            throw new Exception("Local computer doesn't have private network IPv4 address");


                        if (!ipAddress.Equals(computerIpAddress))
                        {
                            Log.InfoFormat("Local private ip address: {0}", ipAddress);
                            computerIpAddress = ipAddress;
                        }

                        var ipAddressBytes = ipAddress.GetAddressBytes();
                        // An IPv4 address has exactly 4 bytes, which overwrite bytes 0–3. The name
                        // part is built once before the loop; only the address is refreshed on
                        // each pass, so an address change reaches the next packet.
                        Array.Copy(ipAddressBytes, buf, 4);

                        multicastClient.Send(buf);
                    }
                }
            }
        }

        private static bool IsValidFileSignature(string path, string cmlPublicRsaKey, string signature)
        {
            using (Stream file = File.OpenRead(path))
            {
                return IsValidFileSignature(file, cmlPublicRsaKey, signature);
            }
        }

        /// <summary>
        /// Rewinds the stream first, so repeated checks on one stream each hash it from the start.
        /// VerifyData hashes the stream with SHA-512 and checks a PKCS#1 v1.5 signature, returning
        /// false on a mismatch.
        /// </summary>
        private static bool IsValidFileSignature(Stream file, string cmlPublicRsaKey, string signature)
        {
            using (RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.FromXmlString(cmlPublicRsaKey);
                file.Position = 0;
                return rsaCryptoServiceProvider.VerifyData(file, Convert.FromBase64String(signature), HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
            }
        }

        private static IPAddress GetPrivateNetworkIpv4Address()
        {
            // Resolves this host's own name and returns the first address that the
            // IsPrivateNetworkIpv4 extension accepts, or null if none does.
            return Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(ip => ip.IsPrivateNetworkIpv4());
        }
    }
}
