using jalneLio.Common.Logging;

namespace RabbitMqClient
{
    /// <summary>
    /// Opens the RabbitMQ connection the listeners use; without MQ settings there is nothing to listen to.
    /// </summary>
    public class RabbitMqListenerHoster
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(RabbitMqListenerHoster));
        private readonly RabbitMqConnectionContainer connectionContainer;

        public RabbitMqListenerHoster(RabbitMqConnectionContainer connectionContainer)
        {
            this.connectionContainer = connectionContainer;
        }

        public void StartAll()
        {
            if (connectionContainer.GetConnection() == null)
            {
                Log.Info("No RabbitMQ connection (no MQ settings stored): no listeners started.");
                return;
            }
            Log.Info("RabbitMQ connection opened.");
        }
    }
}
