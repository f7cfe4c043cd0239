/*
 * WCF client for the troubleshooter's named-pipe service on the local machine. IsAlive opens a
 * channel and keeps it. RunApplication calls through that channel and blocks until the async call
 * completes. Dispose aborts both the channel and the factory.
 */
using System;
using System.ServiceModel;
using Brarovo.Common.Deployment.Update;

namespace midaRex.Pos.Synchronization
{
    /// <summary>
    /// Client of the troubleshooter service's named pipe (it runs signed installers).
    /// </summary>
    public class TroubleshooterCaller : ITroubleshooterCaller
    {
        private readonly ChannelFactory<ITroubleshooterPipeService> factory;
        private ITroubleshooterPipeService channel;

        public TroubleshooterCaller(string pipeName)
        {
            factory = new ChannelFactory<ITroubleshooterPipeService>(new NetNamedPipeBinding(), new EndpointAddress("net.pipe://localhost/" + pipeName));
        }

        public bool IsAlive()
        {
            try
            {
                // Each call replaces the stored channel. RunApplication needs a prior successful
                // IsAlive, because channel is null until then.
                channel = factory.CreateChannel();
                ((ICommunicationObject)channel).Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public RunApplicationResult RunApplication(string path, string signature, string parameters)
        {
            return channel.ExecuteApplicationAsync(path, signature, parameters).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            (channel as ICommunicationObject)?.Abort();
            factory.Abort();
        }
    }
}
