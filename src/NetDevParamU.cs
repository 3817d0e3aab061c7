using System.Runtime.InteropServices;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// Base block of a "U" module as it goes on the wire; numbers least significant byte first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NetDevParamUBase
    {
        /// <summary>
        /// Bit 7: static IP (1) or DHCP (0).
        /// </summary>
        public byte Flags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] LocalIP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] LocalGateWay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] LocalNetMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] DevID;
        public byte DevIDType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ModName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] HttpServerPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Username;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Password;
    }

    /// <summary>
    /// Serial block of a "U" module as it goes on the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NetDevParamUData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Baudrate;
        /// <summary>
        /// Data bits, 5 to 8.
        /// </summary>
        public byte DataSize;
        /// <summary>
        /// 1 NONE, 2 ODD, 3 EVEN, 4 MARK, 5 SPACE.
        /// </summary>
        public byte Parity;
        /// <summary>
        /// 1 or 2.
        /// </summary>
        public byte StopBits;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TelnetLocalPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TelnetRemotePort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] TelnetURL;
        /// <summary>
        /// 0 UDP Client, 1 TCP Client, 2 UDP Server, 3 TCP Server, 4 HTTPD.
        /// </summary>
        public byte WorkMode;
    }
}
