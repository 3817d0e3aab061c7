using SOLRINIX.NetConfig;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SOLRINIX.Network
{
    public enum UdpStatus
    {
        Recived
    }

    public class UdpEventArgs : EventArgs
    {
        public UdpStatus Status { get; private set; }
        /// <summary>
        /// The module read from the datagram, or null when the datagram is of no known kind.
        /// </summary>
        public object Param { get; private set; }

        public UdpEventArgs(UdpStatus status, object param)
        {
            Status = status;
            Param = param;
        }
    }

    public delegate void UdpEventHandler(object sender, UdpEventArgs e);

    /// <summary>
    /// A UDP socket that sends search probes and raises BctEvent for each datagram it receives,
    /// read into a BctParam by its kind (see BctConvert for the formats).
    /// </summary>
    public class BctBroadcast
    {
        UdpClient udp;
        IPEndPoint localIPE;
        public event UdpEventHandler BctEvent;

        public bool IsActive
        {
            get { return udp != null; }
        }

        public void Listen(int port)
        {
            Listen(IPAddress.Any.ToString(), port);
        }

        public void Listen(string ip, int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), port));
            udp.EnableBroadcast = true;
            localIPE = (IPEndPoint)udp.Client.LocalEndPoint;
            udp.BeginReceive(Received, udp);
        }

        public void Broadcast(string ip, int port, byte[] data)
        {
            udp.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(ip), port));
        }

        public void Close()
        {
            if (udp == null) return;
            udp.Close();
            udp = null;
        }

        void Received(IAsyncResult ar)
        {
            UdpClient client = (UdpClient)ar.AsyncState;
            IPEndPoint remote = null;
            byte[] data;
            try
            {
                data = client.EndReceive(ar, ref remote);
                client.BeginReceive(Received, client);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                return;
            }
            BctParam param = ReadParam(data);
            if (param != null)
            {
                param.LocalIPE = localIPE;
                param.RemoteIPE = remote;
            }
            if (BctEvent != null) BctEvent(this, new UdpEventArgs(UdpStatus.Recived, param));
        }

        /// <summary>
        /// Reads a search reply: the text reply, the "U" reply or an 0xE7 / 0xEC frame.
        /// </summary>
        static BctParam ReadParam(byte[] data)
        {
            byte[] body = BctConvert.ReadUPacketByte(data);
            if (body != null && data[2] == 0x01) return ReadDevice("U", body);
            body = BctConvert.ReadCmdPacketByte(data);
            if (body != null && data[3] == 0xE7) return ReadDevice("A", body);
            if (body != null && data[3] == 0xEC) return ReadDevice("C", body);
            string[] text = Encoding.Default.GetString(data).Split(',');
            IPAddress ip;
            if (text.Length != 3 || !IPAddress.TryParse(text[0], out ip)) return null;
            return new BctParam { TypeString = "W", IP = text[0], MAC = text[1], DEV = text[2] };
        }

        /// <summary>
        /// Module block of a binary reply: IP (4 bytes), MAC (6 bytes), then the name.
        /// </summary>
        static BctParam ReadDevice(string type, byte[] body)
        {
            if (body.Length < 10) return null;
            return new BctParam
            {
                TypeString = type,
                IP = BctConvert.BytesToIP(body, 0, true),
                MAC = BitConverter.ToString(body, 4, 6).Replace("-", ""),
                DEV = Encoding.Default.GetString(body, 10, body.Length - 10).TrimEnd('\0')
            };
        }
    }
}
