/*
 * Source of loggers by type, and where the logs folder and config file are set.
 */
using System;

namespace jalneLio.Common.Logging;

public interface ILogManager
{
    ILog GetLogger(Type type);

    void SetLogsPath(string configFile, string logsPath);
}
