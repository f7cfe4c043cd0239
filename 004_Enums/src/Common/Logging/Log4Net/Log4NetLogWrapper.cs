/*
 * Adapts a log4net logger to the program's ILog by passing each call straight through; nothing is
 * filtered or reformatted here.
 */
using System;

namespace jalneLio.Common.Logging.Log4Net;

public class Log4NetLogWrapper : ILog
{
    private readonly log4net.ILog log;

    public Log4NetLogWrapper(log4net.ILog log)
    {
        this.log = log;
    }

    /// <summary>
    /// The exception defaults to null, so Debug(message) logs the message alone; the same holds for
    /// Info, Warn, Error and Fatal.
    /// </summary>
    public void Debug(object message, Exception exception = null) => log.Debug(message, exception);
    public void DebugFormat(string format, params object[] args) => log.DebugFormat(format, args);
    public void Info(object message, Exception exception = null) => log.Info(message, exception);
    public void InfoFormat(string format, params object[] args) => log.InfoFormat(format, args);
    public void Warn(object message, Exception exception = null) => log.Warn(message, exception);
    public void WarnFormat(string format, params object[] args) => log.WarnFormat(format, args);
    public void Error(object message, Exception exception = null) => log.Error(message, exception);
    public void ErrorFormat(string format, params object[] args) => log.ErrorFormat(format, args);
    /// <summary>
    /// Fatal has no Format variant in this wrapper, unlike the other levels.
    /// </summary>
    public void Fatal(object message, Exception exception = null) => log.Fatal(message, exception);
}
