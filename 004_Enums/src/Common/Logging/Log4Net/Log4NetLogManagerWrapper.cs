/*
 * Implements ILogManager over log4net: each logger is wrapped as the program's ILog, and logging
 * is configured from an XML file when one exists.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;

namespace jalneLio.Common.Logging.Log4Net;

/// <summary>
/// Менеджер логирования поверх log4net. Папка логов передаётся в конфигурацию свойством LogsPath.
/// </summary>
public class Log4NetLogManagerWrapper : ILogManager
{
    public ILog GetLogger(Type type) => new Log4NetLogWrapper(LogManager.GetLogger(type));

    public void SetLogsPath(string configFile, string logsPath)
    {
        // This is set before configuring, so a config that refers to LogsPath sees the value.
        GlobalContext.Properties["LogsPath"] = logsPath;
        var file = new FileInfo(configFile.Replace('\\', Path.DirectorySeparatorChar));
        var repository = LogManager.GetRepository(typeof(Log4NetLogManagerWrapper).Assembly);
        // Without the file, log4net falls back to its basic console configuration.
        if (file.Exists)
            XmlConfigurator.ConfigureAndWatch(repository, file);
        else
            BasicConfigurator.Configure(repository);
    }
}
