/*
 * Keeps one shared RabbitMQ connection built from the PosSettings row in the database, and reports
 * through PosServerState whether the broker is reachable. GetConnection hands out the open
 * connection; otherwise, under a lock, it drops the closed one, reads the settings in a
 * transaction and connects again. ResetConnection forces that reconnect. A missing MQ host or a
 * failed connect leaves the connection null and the availability flag false.
 */
using System;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;
using RabbitMQ.Client;

namespace RabbitMqClient
{
    /// <summary>
    /// The connection to RabbitMQ made from the MQ settings stored in PosSettings (none when no MQ host is set).
    /// </summary>
    public class RabbitMqConnectionContainer : IDisposable
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(RabbitMqConnectionContainer));
        private readonly object lockObj = new object();
        private readonly ISessionManager sessionManager;
        private readonly PosServerState posServerState;
        private IConnection connection;

        public RabbitMqConnectionContainer(ISessionManager sessionManager, PosServerState posServerState)
        {
            this.sessionManager = sessionManager;
            this.posServerState = posServerState;
        }

        public IConnection GetConnection()
        {
            lock (lockObj)
            {
                // An open connection is reused, so a change to the settings takes effect only
                // after the connection closes or ResetConnection is called.
                if (connection != null && connection.IsOpen)
                {
                    return connection;
                }
                connection?.Dispose();
                connection = null;
                var settings = sessionManager.CallTransacted(session => session.TryGetSingleton<PosSettings>());
                // A missing settings row or a blank host means MQ is not configured, so null is
                // returned without trying to connect.
                if (string.IsNullOrWhiteSpace(settings?.MqHost))
                {
                    posServerState.IsRabbitMqAvailable = false;
                    return null;
                }
                try
                {
                    var factory = new ConnectionFactory
                    {
                        HostName = settings.MqHost,
                        Port = settings.MqPort ?? AmqpTcpEndpoint.UseDefaultPort,
                        UserName = settings.MqLogin,
                        Password = settings.MqPassword
                    };
                    // Only the protocol "amqps", in any letter case, turns TLS on; any other
                    // value, or null, connects over plain AMQP.
                    factory.Ssl.Enabled = string.Equals(settings.MqProtocol, "amqps", StringComparison.OrdinalIgnoreCase);
                    connection = factory.CreateConnection();
                    posServerState.IsRabbitMqAvailable = true;
                }
                catch (Exception e)
                {
                    Log.Error("Failed to connect to RabbitMQ " + settings.MqHost, e);
                    posServerState.IsRabbitMqAvailable = false;
                }
                return connection;
            }
        }

        public void ResetConnection()
        {
            lock (lockObj)
            {
                connection?.Dispose();
                connection = null;
            }
            // This runs outside the lock, and GetConnection takes the lock again to build the new
            // connection.
            GetConnection();
        }

        public void Dispose()
        {
            connection?.Dispose();
        }
    }
}
