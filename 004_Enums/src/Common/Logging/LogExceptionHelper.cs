/*
 * Static entry point that forwards to the LogExtensions.LogException extension.
 */
using System;

namespace jalneLio.Common.Logging;

public static class LogExceptionHelper
{
    public static void LogException(ILog log, string message, Exception exception) => log.LogException(message, exception);
}
