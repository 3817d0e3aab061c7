/*
 * Checks the byte-level rules under the window: how frames are built and checked, which byte order
 * the reverse flag gives, how parameter blocks map to and from bytes, how a listener turns each
 * datagram into a reply, and what the "U" transport's GetParam returns. Most tests call the static
 * BctConvert helpers on fixed bytes; the listener and GetParam tests send real UDP datagrams, to
 * loopback and to the broadcast address.
 */
using SOLRINIX.NetConfig;
using SOLRINIX.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// The wire rules the jobs rest on: frames, byte order, blocks, reading replies and the "U"
/// transport's answers.
/// </summary>
public class RuleTests
{
    [Fact]
    public void FramesCarryLengthAndChecksumAndOnlyWholeFramesAreRead()
    {
        // The "U" probe of the search is the "U" frame of command 1 with no data.
        Assert.Equal(new byte[] { 0xFF, 0x01, 0x01, 0x02 }, BctConvert.BuildUPacketByte(0x01, new byte[0]));
        // The last byte is the low byte of the sum of every byte after the 0x7C header:
        // FF+FF+E7+32+01+10 is 0x328, giving 0x28. The U probe's 0x02 is likewise 0x01 + 0x01.
        byte[] frame = BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xE7, 0x32, new byte[] { 0x10 });
        Assert.Equal(new byte[] { 0x7C, 0xFF, 0xFF, 0xE7, 0x32, 0x01, 0x10, 0x28 }, frame);
        Assert.Equal(new byte[] { 0x10 }, BctConvert.ReadCmdPacketByte(frame));
        // Changing the data byte breaks the checksum, so the read gives null; a frame cut short
        // gives null too.
        frame[6] = 0x11;
        Assert.Null(BctConvert.ReadCmdPacketByte(frame));
        Assert.Null(BctConvert.ReadCmdPacketByte(frame.Take(7).ToArray()));
        byte[] u = BctConvert.BuildUPacketByte(0x02, new byte[] { 1, 2 });
        Assert.Equal(new byte[] { 1, 2 }, BctConvert.ReadUPacketByte(u));
        // A U frame with one byte too many is refused, so the frame must be read exactly whole.
        Assert.Null(BctConvert.ReadUPacketByte(u.Concat(new byte[] { 0 }).ToArray()));
    }

    [Fact]
    public void ReverseStoresNumbersLeastSignificantByteFirst()
    {
        Assert.Equal(new byte[] { 116, 2, 168, 192 }, BctConvert.IPToBytes("192.168.2.116", true));
        Assert.Equal(new byte[] { 192, 168, 2, 116 }, BctConvert.IPToBytes("192.168.2.116", false));
        Assert.Equal("192.168.2.116", BctConvert.BytesToIP(new byte[] { 0, 116, 2, 168, 192 }, 1, true));
        // 49152 is 0xC000, stored 00 C0 when reversed; 49153 is 0xC001, stored C0 01 when not.
        Assert.Equal(new byte[] { 0x00, 0xC0 }, BctConvert.PortToBytes("49152", true));
        Assert.Equal(new byte[] { 0xC0, 0x01 }, BctConvert.PortToBytes("49153", false));
        // The offset argument says where in the array the field starts.
        Assert.Equal(49153, BctConvert.BytesToPort(new byte[] { 0x01, 0xC0 }, 0, true));
        Assert.Equal(49153, BctConvert.BytesToPort(new byte[] { 0, 0xC0, 0x01 }, 1, false));
    }

    [Fact]
    public void BlocksGoOnTheWireFieldByFieldAndZeroBytesGiveEveryArray()
    {
        // 67 zero bytes still give each array field its declared length, so no field is null after
        // a read.
        NetDevParamUBase empty = BctConvert.BytesToStruct<NetDevParamUBase>(new byte[67]);
        Assert.Equal(new[] { 4, 4, 4, 2, 6, 2, 6, 6 }, new[] { empty.LocalIP, empty.LocalGateWay, empty.LocalNetMask, empty.DevID,
            empty.ModName, empty.HttpServerPort, empty.Username, empty.Password }.Select(a => a.Length));
        NetDevParamUData data = BctConvert.BytesToStruct<NetDevParamUData>(new byte[67]);
        Assert.Equal(new[] { 4, 2, 2, 30 }, new[] { data.Baudrate, data.TelnetLocalPort, data.TelnetRemotePort, data.TelnetURL }.Select(a => a.Length));
        data.Baudrate = new byte[] { 0x00, 0xC2, 0x01, 0x00 };
        data.DataSize = 8;
        data.WorkMode = 3;
        // The data block is 42 bytes: Baudrate fills bytes 0 to 3, DataSize byte 4 and WorkMode
        // the last byte.
        byte[] bytes = BctConvert.StructToBytes(data);
        Assert.Equal(42, bytes.Length);
        Assert.Equal(new byte[] { 0x00, 0xC2, 0x01, 0x00, 8 }, bytes.Take(5));
        Assert.Equal(3, bytes[41]);
        // Reading from offset 1 skips the leading byte and gives back the same WorkMode.
        Assert.Equal(3, BctConvert.BytesToStruct<NetDevParamUData>(new byte[1].Concat(bytes).ToArray(), 1).WorkMode);
    }

    [Fact]
    public void ListenerReadsEachReplyKindAndGivesNoParamForOthers()
    {
        // Events come on the socket's threads, so each add is locked.
        List<UdpEventArgs> received = new List<UdpEventArgs>();
        BctBroadcast listener = new BctBroadcast();
        listener.BctEvent += (sender, e) => { lock (received) received.Add(e); };
        int port = IPTrans.GetFirstAvailablePort(48893);
        listener.Listen("127.0.0.1", port);
        byte[] block = new byte[] { 4, 3, 2, 1, 0xAC, 0xCF, 0x23, 0, 0, 0x01 }.Concat(Encoding.Default.GetBytes("M\0")).ToArray();
        // Eight datagrams, of which four must yield one parameter each of types A, C, U and W,
        // while the other four yield none.
        byte[][] datagrams =
        {
            Encoding.Default.GetBytes("1.2.3.4,ACCF23000001,M"),
            BctConvert.BuildUPacketByte(0x01, block),
            BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xE7, 0x32, block),
            BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xEC, 0x32, block),
            BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xE8, 0x32, block),
            BctConvert.BuildUPacketByte(0x02, block),
            BctConvert.BuildUPacketByte(0x01, block.Take(9).ToArray()),
            Encoding.Default.GetBytes("HF-A11ASSISTHREAD"),
        };
        using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            foreach (byte[] datagram in datagrams)
            {
                sender.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, port));
                // The pause spaces the datagrams out; the loop after it waits up to 100 × 20 ms,
                // two seconds, for every event.
                Thread.Sleep(20);
            }
            for (int i = 0; i < 100 && received.Count < datagrams.Length; i++) Thread.Sleep(20);
            listener.Close();
            Assert.False(listener.IsActive);
            // Datagrams that yield no parameter still raise an event with status Recived.
            Assert.All(received, e => Assert.Equal(UdpStatus.Recived, e.Status));
            // The socket's callbacks may overlap, so the kinds are compared in any order.
            BctParam[] read = received.Select(e => (BctParam)e.Param).ToArray();
            Assert.Equal(new[] { null, null, null, null, "A", "C", "U", "W" }, read.Select(p => p == null ? null : p.TypeString).OrderBy(t => t, StringComparer.Ordinal));
            read = read.Where(p => p != null).ToArray();
            Assert.All(read, p => Assert.Equal(new[] { "1.2.3.4", "ACCF23000001", "M" }, new[] { p.IP, p.MAC, p.DEV }));
            // Each parameter records the listener's own endpoint as LocalIPE and the sender's as
            // RemoteIPE.
            Assert.All(read, p => Assert.Equal("127.0.0.1:" + port, p.LocalIPE.ToString()));
            Assert.All(read, p => Assert.Equal(sender.Client.LocalEndPoint, p.RemoteIPE));
        }
    }

    [Fact]
    public void GetParamTellsARefusedPasswordFromAModuleThatDoesNotAnswer()
    {
        // The module is reached by MAC at the broadcast address on port 1500, the port the "U"
        // module answered from in the search.
        BctParam module = new BctParam
        {
            MAC = "020000000002",
            RemoteIPE = new IPEndPoint(IPAddress.Broadcast, 1500)
        };
        NetTranU netTran = new NetTranU();
        netTran.Listen(IPTrans.GetIPAddress()[0], IPTrans.GetFirstAvailablePort(48893));
        try
        {
            // GetParam returns 0 when the module refuses the password, 1 on success, after which
            // ParamUBase holds the read block, and -1 when no module with that MAC answers.
            Assert.Equal(0, netTran.GetParam(module, "admin", "wrong"));
            Assert.Equal(1, netTran.GetParam(module, "admin", "admin"));
            // Username is a six-byte field, so the five-letter name carries one zero byte.
            Assert.Equal("admin\0", Encoding.Default.GetString(netTran.ParamUBase.Username));
            module.MAC = "0200000000FF";
            Assert.Equal(-1, netTran.GetParam(module, "admin", "admin"));
        }
        finally
        {
            netTran.Close();
            // Close is called a second time; the test passes only if that call returns without
            // throwing.
            netTran.Close();
        }
    }
}
