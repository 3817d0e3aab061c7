using System.Net;
using System.Net.Sockets;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// Transport of a module page: a UDP socket on the local endpoint that the module's search
    /// reply came in on, held until Close.
    /// </summary>
    public class NetTranA
    {
        protected UdpClient udp;

        public void Listen(string ip, int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), port));
            udp.EnableBroadcast = true;
        }

        public void Close()
        {
            if (udp == null) return;
            udp.Close();
            udp = null;
        }
    }
}
