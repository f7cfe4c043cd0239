/*
 * Receives UDP datagrams sent to a multicast group on a given port and exposes each read as an
 * observable. Start must run before any subscription, because the socket field is read when the
 * observable is subscribed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;

namespace Brarovo.Troubleshooter.Core.Multicast
{
    public sealed class MulticastServer : IDisposable
    {
        private readonly IPAddress multicastAddress;
        private readonly int multicastPort;
        private Socket socket;

        public MulticastServer(string ipAddress,int port)
        {
            multicastAddress = IPAddress.Parse(ipAddress);
            multicastPort = port;
        }

        public void Start()
        {            
            socket = new Socket(AddressFamily.InterNetwork,SocketType.Dgram, ProtocolType.Udp);
            // Lets other sockets on this machine bind the same port, so several listeners can
            // receive the group's traffic.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any,multicastPort));
            // Joins the group only after binding. With only a group address given, the system
            // picks the interface.
            socket.SetSocketOption(SocketOptionLevel.IP,SocketOptionName.AddMembership,new MulticastOption(multicastAddress));
        }

        public IObservable<byte[]> GetSocketData(int sizeToRead)
        {
            // Each subscription does one receive into its own buffer, emits that single datagram
            // and completes. To keep listening, subscribe again.
            return Observable.Create<byte[]>(observer =>
            {
                var receive = Observable.FromAsyncPattern<byte[],int,int,SocketFlags,int>(socket.BeginReceive,socket.EndReceive);
                var buf = new byte[sizeToRead];
                return receive(buf, 0, sizeToRead, SocketFlags.None).Subscribe(x =>
                {
                    // Trims the buffer to the received count: 11 bytes read into a 1024-byte
                    // buffer yields an 11-byte array.
                    Array.Resize(ref buf, x);
                    observer.OnNext(buf);
                }, observer.OnError, observer.OnCompleted);
            });
        }

        public void Dispose()
        {
            socket?.Close();
        }
    }
}
