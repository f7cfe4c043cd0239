/*
 * Adapts a log4net logger to the delivery-restrictions ILog interface. Each level, message and
 * optional exception is forwarded unchanged to the matching log4net method.
 */
using System;
using log4net;
using ILog = Brarovo.Common.DeliveryRestrictions.ILog;

namespace Brarovo.Delivery.Services.Geocoding
{
    public class DeliveryRestrictionsLog : ILog
    {
        /// <summary>
        /// Qualified with global:: because ILog in this file is aliased to the
        /// delivery-restrictions interface.
        /// </summary>
        private readonly global::log4net.ILog log;

        public DeliveryRestrictionsLog(global::log4net.ILog log)
        {
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        public void Debug(string message)
        {
            log.Debug(message);
        }

        public void Info(string message)
        {
            log.Info(message);
        }

        public void Warn(string message)
        {
            log.Warn(message);
        }

        public void Error(string message)
        {
            log.Error(message);
        }

        public void Error(string message, Exception exc)
        {
            log.Error(message, exc);
        }

        public void Fatal(string message)
        {
            log.Fatal(message);
        }

        public void Fatal(string message, Exception exc)
        {
            log.Fatal(message, exc);
        }
    }
}
