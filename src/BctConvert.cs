using System;
using System.Net;
using System.Runtime.InteropServices;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// Wire formats of the search and of the "U" module.
    /// A command frame (BuildCmdPacketByte): head, address (high byte first), command, type, data
    /// length, data, checksum. A "U" frame (BuildUPacketByte): 0xFF, length of command and data,
    /// command, data, checksum; the "U" search probe FF 01 01 02 is one with command 1 and no data.
    /// The checksum is the low byte of the sum of every byte between the first and the checksum.
    /// With reverse set, numbers and addresses are stored least significant byte first.
    /// </summary>
    public static class BctConvert
    {
        public static byte[] BuildCmdPacketByte(byte head, int addr, byte cmd, byte type, byte[] data)
        {
            if (data == null) data = new byte[0];
            byte[] packet = new byte[data.Length + 7];
            packet[0] = head;
            packet[1] = (byte)(addr >> 8);
            packet[2] = (byte)addr;
            packet[3] = cmd;
            packet[4] = type;
            packet[5] = (byte)data.Length;
            data.CopyTo(packet, 6);
            packet[packet.Length - 1] = CheckSum(packet);
            return packet;
        }

        /// <summary>
        /// The data of a command frame, or null when the bytes are not one.
        /// </summary>
        public static byte[] ReadCmdPacketByte(byte[] packet)
        {
            if (packet.Length < 7 || packet.Length != packet[5] + 7 || packet[packet.Length - 1] != CheckSum(packet)) return null;
            return SubBytes(packet, 6, packet[5]);
        }

        public static byte[] BuildUPacketByte(byte cmd, byte[] data)
        {
            byte[] packet = new byte[data.Length + 4];
            packet[0] = 0xFF;
            packet[1] = (byte)(data.Length + 1);
            packet[2] = cmd;
            data.CopyTo(packet, 3);
            packet[packet.Length - 1] = CheckSum(packet);
            return packet;
        }

        /// <summary>
        /// The data of a "U" frame, or null when the bytes are not one.
        /// </summary>
        public static byte[] ReadUPacketByte(byte[] packet)
        {
            if (packet.Length < 4 || packet[0] != 0xFF || packet[1] != packet.Length - 3 || packet[packet.Length - 1] != CheckSum(packet)) return null;
            return SubBytes(packet, 3, packet.Length - 4);
        }

        static byte CheckSum(byte[] packet)
        {
            int sum = 0;
            for (int i = 1; i < packet.Length - 1; i++) sum += packet[i];
            return (byte)sum;
        }

        static byte[] SubBytes(byte[] bytes, int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(bytes, offset, part, 0, count);
            return part;
        }

        public static string BytesToIP(byte[] bytes, int offset, bool reverse)
        {
            byte[] ip = SubBytes(bytes, offset, 4);
            if (reverse) Array.Reverse(ip);
            return new IPAddress(ip).ToString();
        }

        public static byte[] IPToBytes(string ip, bool reverse)
        {
            byte[] bytes = IPAddress.Parse(ip).GetAddressBytes();
            if (reverse) Array.Reverse(bytes);
            return bytes;
        }

        public static int BytesToPort(byte[] bytes, int offset, bool reverse)
        {
            return reverse ? bytes[offset] | bytes[offset + 1] << 8 : bytes[offset] << 8 | bytes[offset + 1];
        }

        public static byte[] PortToBytes(string port, bool reverse)
        {
            ushort value = Convert.ToUInt16(port);
            byte[] bytes = { (byte)(value >> 8), (byte)value };
            if (reverse) Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// Reads a structure laid out for the wire from the bytes at the offset.
        /// </summary>
        public static T BytesToStruct<T>(byte[] bytes, int offset = 0) where T : struct
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject() + offset, typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] StructToBytes(object value)
        {
            byte[] bytes = new byte[Marshal.SizeOf(value)];
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return bytes;
        }
    }
}
