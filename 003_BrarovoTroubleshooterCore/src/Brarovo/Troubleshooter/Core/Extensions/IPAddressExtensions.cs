/*
 * Extension that classifies an address as private IPv4 from its first two bytes; any non-IPv4
 * address, IPv6 included, gives false.
 */
using System.Net;
using System.Net.Sockets;

namespace Brarovo.Troubleshooter.Core.Extensions
{
    public static class IPAddressExtensions
    {
        /// <summary>
        /// Whether the address is an IPv4 address of a private network (10.0.0.0/8, 172.16.0.0/12, 192.168.0.0/16).
        /// </summary>
        public static bool IsPrivateNetworkIpv4(this IPAddress address)
        {
            if (address.AddressFamily != AddressFamily.InterNetwork)
                return false;

            var bytes = address.GetAddressBytes();
            return bytes[0] == 10
                || (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] <= 31)
                || (bytes[0] == 192 && bytes[1] == 168);
        }
    }
}
