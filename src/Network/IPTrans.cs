using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace SOLRINIX.Network
{
    /// <summary>
    /// Addresses of this computer's network cards.
    /// </summary>
    public static class IPTrans
    {
        static IEnumerable<UnicastIPAddressInformation> CardAddresses()
        {
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (card.OperationalStatus != OperationalStatus.Up || card.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                foreach (UnicastIPAddressInformation address in card.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                        yield return address;
                }
            }
        }

        /// <summary>
        /// IPv4 addresses of the active cards, loopback left out.
        /// </summary>
        public static List<string> GetIPAddress()
        {
            List<string> ipArr = new List<string>();
            foreach (UnicastIPAddressInformation address in CardAddresses())
                ipArr.Add(address.Address.ToString());
            return ipArr;
        }

        /// <summary>
        /// Directed broadcast address of each active card, from its address and mask.
        /// </summary>
        public static List<string> GetBroadcastAddress()
        {
            List<string> ipArr = new List<string>();
            foreach (UnicastIPAddressInformation address in CardAddresses())
            {
                byte[] ip = address.Address.GetAddressBytes();
                byte[] mask = address.IPv4Mask.GetAddressBytes();
                for (int i = 0; i < ip.Length; i++) ip[i] |= (byte)~mask[i];
                ipArr.Add(new IPAddress(ip).ToString());
            }
            return ipArr;
        }

        /// <summary>
        /// First UDP port from the given one that no socket on this computer holds.
        /// </summary>
        public static int GetFirstAvailablePort(int port)
        {
            IPEndPoint[] used = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
            while (Array.Exists(used, endPoint => endPoint.Port == port)) port++;
            return port;
        }
    }
}
