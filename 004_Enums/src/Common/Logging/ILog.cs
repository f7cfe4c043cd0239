/*
 * Logging abstraction with two methods per level: a message with an optional exception, and a
 * composite format with arguments. Fatal has only the message form.
 */
using System;

namespace jalneLio.Common.Logging;

public interface ILog
{
    void Debug(object message, Exception exception = null);
    void DebugFormat(string format, params object[] args);
    void Info(object message, Exception exception = null);
    void InfoFormat(string format, params object[] args);
    void Warn(object message, Exception exception = null);
    void WarnFormat(string format, params object[] args);
    void Error(object message, Exception exception = null);
    void ErrorFormat(string format, params object[] args);
    void Fatal(object message, Exception exception = null);
}
