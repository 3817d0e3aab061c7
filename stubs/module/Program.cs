// Stand-in for the network-to-serial modules, which can't be had here. Run it in its own network
// namespace: it answers each search probe as one module of that kind, all on this host's first
// card address, and keeps the settings of the "U" module. Replies go back to the sender:
// - "HF-A11ASSISTHREAD" on port 48899: the text "IP,MAC,name" ("W" module).
// - the "U" frame FF 01 01 02 on port 1500: a "U" frame, command 1, with the module block.
// - a command frame 0x7C with command 0xE7 or 0xEC on port 48899: the same frame head, with the
//   module block as data ("A" and "C" modules).
// The module block is the IP (4 bytes, least significant first), the MAC (6 bytes), the name.
// Frame formats are in src/BctConvert.cs, the "U" requests in src/NetTranU.cs. The "U" module
// starts from factory values with user name and password admin/admin; get answers with the blocks
// last set, set replaces a block, save makes the set blocks its settings (the search then reports
// their IP) and restarts.
using SOLRINIX.NetConfig;
using SOLRINIX.Network;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

static class StandInModule
{
    static readonly byte[] MacW = { 0x02, 0, 0, 0, 0, 0x01 }, MacU = { 0x02, 0, 0, 0, 0, 0x02 };
    static readonly byte[] MacA = { 0x02, 0, 0, 0, 0, 0x03 }, MacC = { 0x02, 0, 0, 0, 0, 0x04 };
    static string ip;
    static NetDevParamUBase savedBase, setBase;
    static NetDevParamUData setData;

    static void Main()
    {
        ip = IPTrans.GetIPAddress()[0];
        Factory();
        Restart();
        UdpClient search = new UdpClient(48899), u = new UdpClient(1500);
        new Thread(() => Serve(search, AnswerSearch)).Start();
        Serve(u, AnswerU);
    }

    static void Serve(UdpClient udp, Func<byte[], byte[]> answer)
    {
        udp.EnableBroadcast = true;
        while (true)
        {
            IPEndPoint remote = null;
            byte[] request = udp.Receive(ref remote);
            byte[] reply = answer(request);
            if (reply == null) continue;
            udp.Send(reply, reply.Length, remote);
        }
    }

    static byte[] Block(byte[] ipBytes, byte[] mac, string name)
    {
        return ipBytes.Concat(mac).Concat(Encoding.Default.GetBytes(name)).ToArray();
    }

    static byte[] AnswerSearch(byte[] request)
    {
        if (Encoding.Default.GetString(request) == "HF-A11ASSISTHREAD")
            return Encoding.Default.GetBytes(ip + "," + BitConverter.ToString(MacW).Replace("-", "") + ",STUB-W");
        if (BctConvert.ReadCmdPacketByte(request) == null) return null;
        byte[] mac = request[3] == 0xE7 ? MacA : request[3] == 0xEC ? MacC : null;
        if (mac == null) return null;
        string name = mac == MacA ? "STUB-A" : "STUB-C";
        return BctConvert.BuildCmdPacketByte(request[0], request[1] << 8 | request[2], request[3], request[4], Block(BctConvert.IPToBytes(ip, true), mac, name));
    }

    static byte[] AnswerU(byte[] request)
    {
        byte[] body = BctConvert.ReadUPacketByte(request);
        if (body == null) return null;
        byte cmd = request[2];
        if (cmd == 0x01) return Reply(cmd, Block(savedBase.LocalIP, MacU, Encoding.Default.GetString(savedBase.ModName).TrimEnd('\0')));
        if (body.Length < 6 || !body.Take(6).SequenceEqual(MacU)) return null;
        if (cmd == 0x02)
        {
            bool allowed = body.Length == 18 && body.Skip(6).Take(6).SequenceEqual(setBase.Username) && body.Skip(12).SequenceEqual(setBase.Password);
            if (!allowed) return Reply(cmd, new byte[] { 0 });
            return Reply(cmd, new byte[] { 1 }.Concat(BctConvert.StructToBytes(setBase)).Concat(BctConvert.StructToBytes(setData)).ToArray());
        }
        if (cmd == 0x03)
        {
            byte[] block = body.Skip(7).ToArray();
            if (body.Length > 6 && body[6] == 0 && block.Length == Marshal.SizeOf(typeof(NetDevParamUBase)))
                setBase = BctConvert.BytesToStruct<NetDevParamUBase>(block);
            else if (body.Length > 6 && body[6] == 1 && block.Length == Marshal.SizeOf(typeof(NetDevParamUData)))
                setData = BctConvert.BytesToStruct<NetDevParamUData>(block);
            else return Reply(cmd, new byte[] { 0 });
            return Reply(cmd, new byte[] { 1 });
        }
        if (cmd == 0x04)
        {
            Restart();
            return Reply(cmd, new byte[] { 1 });
        }
        return null;
    }

    static byte[] Reply(byte cmd, byte[] data)
    {
        return BctConvert.BuildUPacketByte(cmd, data);
    }

    /// <summary>
    /// Keeps the blocks last set as the module's settings and starts with them; the search
    /// reports the base block's IP and name.
    /// </summary>
    static void Restart()
    {
        savedBase = setBase;
    }

    static void Factory()
    {
        string net = ip.Substring(0, ip.LastIndexOf('.') + 1);
        setBase = new NetDevParamUBase
        {
            Flags = 0x80,
            LocalIP = BctConvert.IPToBytes(ip, true),
            LocalGateWay = BctConvert.IPToBytes(net + "254", true),
            LocalNetMask = BctConvert.IPToBytes("255.255.0.0", true),
            DevID = BctConvert.PortToBytes("7", true),
            DevIDType = 0x03,
            ModName = Encoding.Default.GetBytes("AD-NU\0"),
            HttpServerPort = BctConvert.PortToBytes("8080", true),
            Username = Encoding.Default.GetBytes("admin\0"),
            Password = Encoding.Default.GetBytes("admin\0")
        };
        setData = new NetDevParamUData
        {
            Baudrate = BitConverter.GetBytes(115200),
            DataSize = 8,
            Parity = 1,
            StopBits = 1,
            TelnetLocalPort = BctConvert.PortToBytes("8899", true),
            TelnetRemotePort = BctConvert.PortToBytes("8900", true),
            TelnetURL = Encoding.Default.GetBytes("server.lan".PadRight(30, '\0')),
            WorkMode = 1
        };
    }
}
