/*
 * Adapter that exposes the common logging ILog as a Microsoft.Extensions.Logging ILogger<T>,
 * taking one logger per category type T.
 */
using System;
using jalneLio.Common.Logging;
using Microsoft.Extensions.Logging;

namespace Quarimex.Pos.Host.Web
{
    public class LoggerWrapper<T> : ILogger<T>
    {
        private readonly ILog logInstance;

        public LoggerWrapper()
        {
            logInstance = DaldeZaLogManager.GetLogger(typeof(T));
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Every log level is reported as enabled.
            return true;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }
    }
}
