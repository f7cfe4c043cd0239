/*
 * Sends a beacon from a MulticastClient to a MulticastServer over loopback and checks the server's
 * first received datagram. The datagram must keep its exact length, the four IPv4 address bytes,
 * the four-byte length field and the UTF-8 machine name.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading.Tasks;
using Brarovo.Troubleshooter.Core.Multicast;
using Xunit;

namespace Brarovo.Troubleshooter.Core.Tests
{
    public class MulticastTests
    {
        [Fact]
        public async Task BeaconSentToThisMachine_IsReceived()
        {
            int port;
            // Binding to port 0 lets the system choose a free port. The probe socket is closed
            // before the server binds that port.
            using (var probe = new UdpClient(0))
            {
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }

            // The beacon as TroubleshooterServiceLoop makes it: IPv4 address, name length, machine name.
            var name = Environment.MachineName;
            // The beacon is 8 header bytes plus the name's UTF-8 bytes, so a name "HOST" gives 12.
            // The length field holds Length - 8, written in the machine's byte order by
            // BitConverter.
            var beacon = new byte[8 + Encoding.UTF8.GetByteCount(name)];
            Array.Copy(new byte[] { 192, 168, 1, 5 }, beacon, 4);
            Array.Copy(BitConverter.GetBytes(beacon.Length - 8), 0, beacon, 4, 4);
            Encoding.UTF8.GetBytes(name, 0, name.Length, beacon, 8);

            using (var server = new MulticastServer("239.255.85.11", port))
            using (var client = new MulticastClient("127.0.0.1", port))
            {
                server.Start();
                // The test subscribes before the client sends so the datagram is not missed. The
                // 10-second timeout makes a lost beacon fail the test instead of hanging it.
                var received = server.GetSocketData(256).FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
                client.Open();
                client.Send(beacon);

                var data = await received;
                Assert.Equal(beacon.Length, data.Length);
                Assert.Equal("192.168.1.5", new IPAddress(new[] { data[0], data[1], data[2], data[3] }).ToString());
                var length = BitConverter.ToInt32(data, 4);
                // Reads exactly the decoded length of bytes after the 8-byte header.
                Assert.Equal(name, Encoding.UTF8.GetString(data, 8, length));
            }
        }
    }
}
