using System;

namespace jalneLio.Common.Logging;

/// <summary>
/// Точка входа логирования: отдаёт логгеры установленного менеджера (log4net в программах).
/// </summary>
public static class DaldeZaLogManager
{
    private static ILogManager manager = new Log4Net.Log4NetLogManagerWrapper();

    public static void SetLogManager(ILogManager logManager, bool overwrite)
    {
        if (overwrite || manager == null)
            manager = logManager;
    }

    public static ILog GetLogger(Type type) => manager.GetLogger(type);

    public static void SetLogsPath(string configFile, string logsPath) => manager.SetLogsPath(configFile, logsPath);
}
