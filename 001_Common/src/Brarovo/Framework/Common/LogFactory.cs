/*
 * Single shared entry point that hands out log4net loggers keyed by type.
 */
using System;
using log4net;

namespace Brarovo.Framework.Common
{
    /// <summary>Gives log4net loggers.</summary>
    public sealed class LogFactory
    {
        /// <summary>
        /// The private constructor makes this the only instance.
        /// </summary>
        public static readonly LogFactory Instance = new LogFactory();

        private LogFactory()
        {
        }

        public ILog GetLogger(Type type)
        {
            // Delegates straight to log4net's LogManager for the given type.
            return LogManager.GetLogger(type);
        }
    }
}
