using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// Transport of the "U" page. Each request is a "U" frame (see BctConvert) to the module's
    /// RemoteIPE whose data starts with the module's MAC (6 bytes): 2 get, with the user name and
    /// the password (6 bytes each); 3 set, with the block number (0 base, 1 serial) and the block;
    /// 4 save and restart. The module answers with the same command and a status (1 done, 0
    /// refused), for get followed by the base and the serial block.
    /// </summary>
    public class NetTranU : NetTranA
    {
        public const int Timeout = 2000;
        public NetDevParamUBase ParamUBase;
        public NetDevParamUData ParamUData;

        /// <summary>
        /// Reads both blocks into ParamUBase and ParamUData; 1 when done, 0 when refused, -1 when
        /// no answer came.
        /// </summary>
        public int GetParam(BctParam param, string username, string password)
        {
            byte[] reply = Request(param, 0x02, Account(username), Account(password));
            if (Status(reply) != 1) return Status(reply);
            ParamUBase = BctConvert.BytesToStruct<NetDevParamUBase>(reply, 1);
            ParamUData = BctConvert.BytesToStruct<NetDevParamUData>(reply, 1 + Marshal.SizeOf(typeof(NetDevParamUBase)));
            return 1;
        }

        /// <summary>
        /// Sends ParamUBase (block 0) or ParamUData (block 1); 1 when the module took it.
        /// </summary>
        public int SetParam(BctParam param, int block)
        {
            byte[] data = BctConvert.StructToBytes(block == 0 ? (object)ParamUBase : ParamUData);
            return Status(Request(param, 0x03, new byte[] { (byte)block }, data));
        }

        /// <summary>
        /// Asks the module to keep what was set and restart; 1 when it does.
        /// </summary>
        public int SaveParam(BctParam param)
        {
            return Status(Request(param, 0x04));
        }

        static int Status(byte[] reply)
        {
            return reply == null || reply.Length == 0 ? -1 : reply[0];
        }

        static byte[] Account(string text)
        {
            byte[] bytes = new byte[6], textBytes = Encoding.Default.GetBytes(text);
            Array.Copy(textBytes, bytes, Math.Min(textBytes.Length, bytes.Length));
            return bytes;
        }

        /// <summary>
        /// Sends the request and waits up to Timeout for the answer to it; null when none came.
        /// </summary>
        byte[] Request(BctParam param, byte cmd, params byte[][] parts)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < 6; i++) data.Add(Convert.ToByte(param.MAC.Substring(i * 2, 2), 16));
            foreach (byte[] part in parts) data.AddRange(part);
            byte[] packet = BctConvert.BuildUPacketByte(cmd, data.ToArray());
            udp.Send(packet, packet.Length, param.RemoteIPE);
            DateTime end = DateTime.Now.AddMilliseconds(Timeout);
            while (DateTime.Now < end)
            {
                udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                IPEndPoint remote = null;
                byte[] reply;
                try
                {
                    reply = udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    return null;
                }
                byte[] body = BctConvert.ReadUPacketByte(reply);
                if (body != null && reply[2] == cmd) return body;
            }
            return null;
        }
    }
}
