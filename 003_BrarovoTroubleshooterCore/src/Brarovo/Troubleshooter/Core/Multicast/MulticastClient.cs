/*
 * Sends UDP datagrams to one multicast group and port. Open creates and connects the socket and
 * must run before Send. Dispose closes the socket, and does nothing if Open never ran.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Brarovo.Troubleshooter.Core.Multicast
{
    public sealed class MulticastClient : IDisposable
    {
        private readonly IPAddress multicastAddress;
        private readonly int multicastPort;
        private Socket socket;

        public MulticastClient(string ipAddress,int port)
        {
            multicastAddress = IPAddress.Parse(ipAddress);
            multicastPort = port;
        }

        public void Open()
        {            
            socket = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
            // A time-to-live of 2 caps how many router hops each datagram may take.
            socket.SetSocketOption(SocketOptionLevel.IP,SocketOptionName.MulticastTimeToLive,2);
            // Connecting a UDP socket only fixes its default destination, so Send needs no
            // endpoint.
            socket.Connect(new IPEndPoint(multicastAddress,multicastPort));
        }

        public void Send(byte[] data)
        {
            socket.Send(data, data.Length, SocketFlags.None);
        }

        public void Dispose()
        {
            socket?.Close();
        }
    }
}
