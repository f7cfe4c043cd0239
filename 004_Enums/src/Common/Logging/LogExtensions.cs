/*
 * Extensions on ILog: error logging that tolerates a missing logger, cancellations logged as
 * warnings rather than errors, and timing of a using block.
 */
using System;
using System.Diagnostics;

namespace jalneLio.Common.Logging;

public static class LogExtensions
{
    /// <summary>
    /// Пишет ошибку, если логгер уже создан (обработчики, вызванные до настройки логирования).
    /// </summary>
    public static void TryError(this ILog log, string message, Exception exception)
    {
        // With no logger, the message and the exception text are joined without a separator and
        // sent to the trace listeners; a null exception adds nothing.
        if (log != null)
            log.Error(message, exception);
        else
            Trace.WriteLine(message + exception);
    }

    public static void LogException(this ILog log, string message, Exception exception)
    {
        // Cancellation, including its subclass TaskCanceledException, is logged as a warning
        // rather than an error.
        if (exception is OperationCanceledException)
            log.Warn(message, exception);
        else
            log.Error(message, exception);
    }

    /// <summary>
    /// Пишет время выполнения блока using по его завершении.
    /// </summary>
    public static IDisposable LogExecutionTime(this ILog log, string operation)
    {
        return new ExecutionTimeLogger(log, operation);
    }

    private sealed class ExecutionTimeLogger : IDisposable
    {
        private readonly ILog log;
        private readonly string operation;
        /// <summary>
        /// The stopwatch starts when the object is built, so the logged time runs from the
        /// LogExecutionTime call until Dispose.
        /// </summary>
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public ExecutionTimeLogger(ILog log, string operation)
        {
            this.log = log;
            this.operation = operation;
            log.Debug($"{operation} started");
        }

        public void Dispose()
        {
            log.Debug($"{operation} finished in {stopwatch.ElapsedMilliseconds} ms");
        }
    }
}
