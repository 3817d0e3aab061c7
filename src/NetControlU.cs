/*
 * Builds the device settings control and runs read, edit, write and save actions against one
 * device. The constructor points the remote endpoint at the broadcast address, starts the
 * listener, fills defaults, and queues an automatic read once the control loads. A read pulls two
 * parameter structs into the transport object; ShowNDevParam copies them into the form. A write
 * packs the form back into those same structs with SetNDevParam, then sends the base block and the
 * data block in that order. Set is enabled only after a full read, and Save appears only after
 * both blocks are written.
 */
using System;
using System.Text;
using System.Net;
using System.Windows;
using System.Windows.Forms;

using SOLRINIX.Initializer;
using SOLRINIX.Bases;
using SOLRINIX.Bases.Controls;

namespace SOLRINIX.NetConfig
{
    public partial class NetControlU : BaseControl
    {
        /// <summary>
        /// Replaced by the constructor argument, so this initial instance is not used once
        /// construction finishes.
        /// </summary>
        BctParam mBctParam = new BctParam();
        /// <summary>
        /// Holds the ParamUBase and ParamUData structs that the read fills, the display reads, and
        /// the write edits in place by ref before sending.
        /// </summary>
        NetTranU netTran = new NetTranU();

        public NetControlU(BctParam bctParam)
        {
            mBctParam = bctParam;
            mBctParam.RemoteIPE = new IPEndPoint(IPAddress.Parse("255.255.255.255"), bctParam.RemoteIPE.Port);
            // Must run before InitBroadcast, which writes to lblStatus and to the form fields
            // through DefNDevParam.
            InitializeComponent();
            InitBroadcast();
            InitInfo();
        }

        public override void ControlLoad(Object sender, EventArgs e)
        {
            base.ControlLoad(sender, e);

            // Queues the read so it runs after the load handler returns and the control is on
            // screen, instead of blocking the load with network calls and message boxes.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                btnGetInfo_Click(btnGetInfo, e);
            }));
        }

        //------------------------------------------------------------------
        // Interface
        //------------------------------------------------------------------
        public override void ChangeLanguage()
        {
            try
            {
                // The three tables must keep the same order and length as the assignments below,
                // because each entry is consumed by position through index.
                string[] languageNames =
                {
                    "Get Settings",//btnGetInfo
                    "Set Settings",//btnSetInfo
                    "Default Settings",//btnDefInfo
                    "Save&&Reboot",//btnSaveInfo
                    "Base Settings",//tabBase
                    "Serial Settings",//tabComport
                    "Other Settings",//tabOther
                    "Server Type",//lblServType
                    "DHCP Mode",//lblDhcpMode
                    "Mac Address",//lblMac
                    "Dev Name",//lblDevName
                    "Local IP",//lblIP
                    "Local Port",//lblPort
                    "Gateway",//lblGateWay
                    "Net Mask",//lblNetMask
                    "Server IP",//lblRemoteIP
                    "Server Port",//lblRemotePort
                    "Baudtate",//lblBaudRate
                    "Parity/Data/Stop",//lblComPara
                    "Device ID",//lblDevID
                    "Device ID Type",//lblDevIDType
                    "Send ID when connected",//chkIDType1
                    "Send data with ID",//chkIDType2
                    "**This form parameter is generally default, not need change.",//lblOtherAttend
                    "HTTP Port",//lblHttpPort 
                    "User Name",//lblUserName 
                    "Password",//lblPassword 
                };

                string[] languageNamesCHN =
                {
                    "获取参数",//btnGetInfo
                    "设置参数",//btnSetInfo
                    "默认参数",//btnDefInfo
                    "保存&&重启",//btnSaveInfo
                    "基本参数",//tabBase
                    "COM参数",//tabComport
                    "其他参数",//tabOther
                    "服务类型",//lblServType
                    "DHCP模式",//lblDhcpMode
                    "Mac地址",//lblMac
                    "设备名称",//lblDevName
                    "设备IP地址",//lblIP
                    "设备IP端口",//lblPort
                    "默认网关",//lblGateWay
                    "子网掩码",//lblNetMask
                    "远程IP地址",//lblRemoteIP
                    "远程IP端口",//lblRemotePort
                    "串口波特率",//lblBaudRate
                    "校验/数据/停止",//lblComPara
                    "设备ID",//lblDevID
                    "设备ID类型",//lblDevIDType
                    "连接后发送ID",//chkIDType1
                    "发送数据时携带ID",//chkIDType2
                    "**此界面参数一般保持默认值.", //lblOtherAttend 
                    "HTTP服务端口",//lblHttpPort 
                    "用户名",//lblUserName 
                    "密码",//lblPassword 
                };

                string[] languageNamesCHNT =
                {
                    "獲取參數",//btnGetInfo
                    "配置參數",//btnSetInfo
                    "默認參數",//btnDefInfo
                    "保存&&重啟",//btnSaveInfo
                    "基本參數",//tabBase
                    "COM參數",//tabComport
                    "其他參數",//tabOther
                    "服務類型",//lblServType
                    "DHCP模式",//lblDhcpMode
                    "Mac地址",//lblMac
                    "設備名稱",//lblDevName
                    "本地IP地址",//lblIP
                    "本地IP端口",//lblPort
                    "默認網關",//lblGateWay
                    "子網掩碼",//lblNetMask
                    "遠程IP地址",//lblRemoteIP
                    "遠程IP端口",//lblRemotePort
                    "串行速率",//lblBaudRate
                    "校驗/數據/停止",//lblComPara
                    "設備ID",//lblDevID
                    "設備ID類型",//lblDevIDType
                    "連線后發送ID",//chkIDType1
                    "發送數據時攜帶ID",//chkIDType2
                    "**此界面參數一般保持默認值.",//lblOtherAttend
                    "HTTP服務端口",//lblHttpPort
                    "用戶名",//lblUserName
                    "密碼",//lblPassword
                    };

                // The result is read in the same order as the tables, so entry 0 is the Get button
                // text and the last entry is the password label.
                string[] languages = IniSettings.LoadLanguage("net/netu", languageNames, languageNamesCHN, languageNamesCHNT);

                // If the returned array is shorter than expected, the out-of-range read throws and
                // the empty catch swallows it, so later labels keep their designer text.
                int index = 0;
                this.Text = IniSettings.GetLanguageString("NET SETTINGS(UT Version)", "网络参数配置(UT版)");
                btnGetInfo.Text = languages[index++];
                btnSetInfo.Text = languages[index++];
                btnDefInfo.Text = languages[index++];
                btnSaveInfo.Text = languages[index++];
                tabBase.Text = languages[index++];
                tabComport.Text = languages[index++];
                tabOther.Text = languages[index++];
                lblServType.Text = languages[index++];
                lblDhcpMode.Text = languages[index++];
                lblMac.Text = languages[index++];
                lblDevName.Text = languages[index++];
                lblIP.Text = languages[index++];
                lblPort.Text = languages[index++];
                lblGateWay.Text = languages[index++];
                lblNetMask.Text = languages[index++];
                lblRemoteIP.Text = languages[index++];
                lblRemotePort.Text = languages[index++];
                lblBaudRate.Text = languages[index++];
                lblComPara.Text = languages[index++];
                lblDevID.Text = languages[index++];
                lblDevIDType.Text = languages[index++];
                chkIDType1.Text = languages[index++];
                chkIDType2.Text = languages[index++];
                lblOtherAttend.Text = languages[index++];
                lblHttpPort.Text = languages[index++];
                lblUserName.Text = languages[index++];
                lblPassword.Text = languages[index++];
            }
            catch{}
        }

        /// <summary>
        /// 按键（只在对话框下有效）
        /// </summary>
        public override void PassOnKeys(Object sender, KeyEventArgs e)
        {
            // The serial panel starts disabled in the designer; it is unlocked here only when
            // IniSettings.KeyContains reports true, and it then stays enabled.
            if (IniSettings.KeyContains("BAUDRATE"))
            {
                if (!pnlCom.Enabled)
                {
                    pnlCom.Enabled = true;
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // This Close only closes the transport, so Escape stops network traffic but does
                // not remove the control.
                this.Close();
            }

            base.PassOnKeys(sender, e);
        }

        /// <summary>
        /// Close
        /// </summary>
        public override void Close()
        {
            this.netTran.Close();
        }

        /// <summary>
        /// 初始化广播
        /// </summary>
        private void InitBroadcast()
        {
            lblStatus.Text = "Device IP:" + mBctParam.IP + "  MAC:" + mBctParam.MAC;
            // Starts receiving on the local endpoint before any read or write, because every
            // button handler depends on this listener.
            netTran.Listen(mBctParam.LocalIPE.Address.ToString(), mBctParam.LocalIPE.Port);
            // Fills the form with defaults so the fields hold valid values before the first read
            // finishes or if it fails.
            DefNDevParam();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInfo()
        {
            // Set stays disabled until a complete read succeeds, which prevents sending a form
            // that was never filled from the device.
            btnSetInfo.Enabled = false;
        }

        /// <summary>
        /// 显示界面参数(基本参数)
        /// </summary>
        public void ShowNDevParam(NetDevParamUBase para)
        {
            cmbDhcpMode.Enabled = true;
            // The top bit of Flags selects the combo entry: 0x80 gives index 1, Static IP, and
            // 0x00 gives index 0, DHCP.
            cmbDhcpMode.SelectedIndex = (para.Flags >> 7);
            txtIP.Text = BctConvert.BytesToIP(para.LocalIP, 0, true);
            txtGateWay.Text = BctConvert.BytesToIP(para.LocalGateWay, 0, true);
            txtNetMask.Text = BctConvert.BytesToIP(para.LocalNetMask, 0, true);

            txtDevID.Text = BctConvert.BytesToPort(para.DevID, 0, true).ToString();
            // Each bit of DevIDType maps to one checkbox, with 0x01 for chkIDType1 up to 0x80 for
            // chkIDType8; SetNDevParam rebuilds the byte with the same mapping.
            chkIDType1.Checked = ((para.DevIDType & 0x01) > 0);
            chkIDType2.Checked = ((para.DevIDType & 0x02) > 0);
            chkIDType3.Checked = ((para.DevIDType & 0x04) > 0);
            chkIDType4.Checked = ((para.DevIDType & 0x08) > 0);
            chkIDType5.Checked = ((para.DevIDType & 0x10) > 0);
            chkIDType6.Checked = ((para.DevIDType & 0x20) > 0);
            chkIDType7.Checked = ((para.DevIDType & 0x40) > 0);
            chkIDType8.Checked = ((para.DevIDType & 0x80) > 0);

            txtDevName.Text = Encoding.Default.GetString(para.ModName);
            txtHttpPort.Text = BctConvert.BytesToPort(para.HttpServerPort, 0, true).ToString();
            txtUserName.Text = Encoding.Default.GetString(para.Username);
            txtPassword.Text = Encoding.Default.GetString(para.Password);
        }

        /// <summary>
        /// 显示界面参数（serial)
        /// </summary>
        public bool ShowNDevParam(NetDevParamUData para)
        {
            // A value outside a combo's range makes SelectedIndex throw, and a baud rate the list
            // lacks leaves the old one selected. Either stops at that field, so the fields after it
            // keep their old text, and false tells the caller that the read is not shown.
            try
            {
                // The baud rate is stored little-endian across four bytes; for example, bytes 00
                // C2 01 00 give 1*65536 + 194*256 = 115200.
                string baudRate = ((para.Baudrate[3] * 65536 * 256) + para.Baudrate[2] * 65536 + para.Baudrate[1] * 256 + para.Baudrate[0]).ToString();
                cmbBaudRate.Text = baudRate;
                // Assigning Text to a drop-down list only selects an existing item, so an unlisted
                // rate leaves the old selection and the comparison fails.
                if (cmbBaudRate.Text != baudRate) return false;
                // The device stores the real value and the combos are indexed from the first item:
                // DataSize 8 gives index 3, "8"; Parity 1 gives NONE; StopBits 1 gives "1".
                cmbData.SelectedIndex = para.DataSize - 5;
                cmbParity.SelectedIndex = para.Parity - 1;
                cmbStop.SelectedIndex = para.StopBits - 1;

                txtPort.Text = BctConvert.BytesToPort(para.TelnetLocalPort, 0, true).ToString();
                txtRemotePort.Text = BctConvert.BytesToPort(para.TelnetRemotePort, 0, true).ToString();
                // Zero padding from the fixed buffer is removed, which undoes the clear-and-copy
                // in SetNDevParam.
                txtRemoteIP.Text = Encoding.Default.GetString(para.TelnetURL).Replace("\0", "");
                // Assigned last so that selecting a server mode, which disables the remote panel
                // through its handler, happens only after every other field has loaded.
                cmbServType.SelectedIndex = para.WorkMode;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// 写参数
        /// </summary>
        public void SetNDevParam(ref NetDevParamUBase parambase, ref NetDevParamUData paramdata)
        {
            int temp0 = 0;
            byte[] tempByte0 = null, tempByte1 = null, tempByte2 = null;
            int tempData0 = 0;
            byte[] tempData1 = null;
            // A null array shows the struct was never filled by a read, so it is rebuilt from 67
            // zero bytes to give every field a defined starting value.
            if (parambase.DevID == null)
            {
                byte[] paramByte = new byte[67];
                parambase = BctConvert.BytesToStruct<NetDevParamUBase>(paramByte);
            }

            temp0 = cmbDhcpMode.SelectedIndex;
            // Index 1, Static IP, becomes 0x80; all lower bits of Flags are written as zero.
            parambase.Flags = (byte)(temp0 << 7);
            parambase.LocalIP = BctConvert.IPToBytes(txtIP.Text.Trim(), true);
            parambase.LocalGateWay = BctConvert.IPToBytes(txtGateWay.Text.Trim(), true);
            parambase.LocalNetMask = BctConvert.IPToBytes(txtNetMask.Text.Trim(), true);
            parambase.DevID = BctConvert.PortToBytes(txtDevID.Text.Trim(), true);
            parambase.DevIDType = 0;
            if (chkIDType1.Checked) parambase.DevIDType |= 0x01;
            if (chkIDType2.Checked) parambase.DevIDType |= 0x02;
            if (chkIDType3.Checked) parambase.DevIDType |= 0x04;
            if (chkIDType4.Checked) parambase.DevIDType |= 0x08;
            if (chkIDType5.Checked) parambase.DevIDType |= 0x10;
            if (chkIDType6.Checked) parambase.DevIDType |= 0x20;
            if (chkIDType7.Checked) parambase.DevIDType |= 0x40;
            if (chkIDType8.Checked) parambase.DevIDType |= 0x80;
            // The module name is always written as this fixed text; the read-only device name box
            // is not read back.
            tempByte0 = Encoding.Default.GetBytes("AD-NU");
            if (parambase.ModName == null) parambase.ModName = new byte[6];
            // Clearing first makes the unused bytes zero, so a shorter value does not leave old
            // bytes behind.
            Array.Clear(parambase.ModName, 0, parambase.ModName.Length);
            // The user name and password boxes limit input to 6 characters, which can encode to
            // more bytes than the 6-byte buffers hold; only the bytes that fit are copied.
            tempByte0.CopyTo(parambase.ModName, 0);
            parambase.HttpServerPort = BctConvert.PortToBytes(txtHttpPort.Text.Trim(), true);
            tempByte1 = Encoding.Default.GetBytes(txtUserName.Text);
            if (parambase.Username == null) parambase.Username = new byte[6];
            Array.Clear(parambase.Username, 0, parambase.Username.Length);
            Array.Copy(tempByte1, parambase.Username, Math.Min(tempByte1.Length, parambase.Username.Length));
            tempByte2 = Encoding.Default.GetBytes(txtPassword.Text);
            if (parambase.Password == null) parambase.Password = new byte[6];
            Array.Clear(parambase.Password, 0, parambase.Password.Length);
            Array.Copy(tempByte2, parambase.Password, Math.Min(tempByte2.Length, parambase.Password.Length));

            if (paramdata.Baudrate == null)
            {
                byte[] paramByte = new byte[67];
                paramdata = BctConvert.BytesToStruct<NetDevParamUData>(paramByte);
            }
            // Convert.ToInt32 throws a FormatException if the combo text is empty or not numeric,
            // and the exception leaves this method before any data field is written.
            tempData0 = Convert.ToInt32(cmbBaudRate.Text);
            if (paramdata.Baudrate == null) paramdata.Baudrate = new byte[4];
            // The rate is split into the same little-endian layout that ShowNDevParam reads; for
            // example, 9600 (0x2580) becomes bytes 80 25 00 00.
            paramdata.Baudrate[3] = (byte)(tempData0 >> 24);
            paramdata.Baudrate[2] = (byte)(tempData0 >> 16);
            paramdata.Baudrate[1] = (byte)(tempData0 >> 8);
            paramdata.Baudrate[0] = (byte)(tempData0);
            // The reverse of the display mapping: index 3 becomes 8 data bits, and parity and stop
            // indices shift up by one.
            paramdata.DataSize = (byte)(cmbData.SelectedIndex + 5);
            paramdata.Parity = (byte)(cmbParity.SelectedIndex + 1);
            paramdata.StopBits = (byte)(cmbStop.SelectedIndex + 1);
            paramdata.TelnetLocalPort = BctConvert.PortToBytes(txtPort.Text.Trim(), true);
            paramdata.TelnetRemotePort = BctConvert.PortToBytes(txtRemotePort.Text.Trim(), true);
            tempData1 = Encoding.Default.GetBytes(txtRemoteIP.Text.Trim());
            // The remote address buffer holds 30 bytes; longer text is cut to fit, and shorter
            // text is padded with zeros by the clear.
            if (paramdata.TelnetURL == null) paramdata.TelnetURL = new byte[30];
            Array.Clear(paramdata.TelnetURL, 0, paramdata.TelnetURL.Length);
            Array.Copy(tempData1, paramdata.TelnetURL, Math.Min(tempData1.Length, paramdata.TelnetURL.Length));
            paramdata.WorkMode = (byte)(cmbServType.SelectedIndex);
        }

        /// <summary>
        /// 默认参数
        /// </summary>
        public void DefNDevParam()
        {
            // Index 3 is TCP Server, so the selection handler disables the remote panel, and index
            // 1, Static IP, keeps the address fields editable.
            cmbServType.SelectedIndex = 3;
            cmbDhcpMode.SelectedIndex = 1;
            txtIP.Text = "192.168.2.116";
            txtGateWay.Text = "192.168.2.1";
            txtNetMask.Text = "255.255.255.0";
            txtPort.Text = "49152";
            txtRemoteIP.Text = "192.168.2.100";
            txtRemotePort.Text = "49153";
            txtDevID.Text = "1";
            chkIDType1.Checked = false;
            chkIDType2.Checked = false;
            chkIDType3.Checked = false;   //RS485
            chkIDType4.Checked = false;   //RS422
            chkIDType5.Checked = true;
            chkIDType6.Checked = false;
            chkIDType7.Checked = false;
            chkIDType8.Checked = false;   //RFC2217
            txtDevName.Text = "AD-NU";
            // The MAC comes from the broadcast result rather than a constant, so defaults still
            // show the real device address.
            txtMac.Text = this.mBctParam.MAC;
            txtHttpPort.Text = "80";
            txtUserName.Text = "admin";
            txtPassword.Text = "admin";
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        private void btnGetInfo_Click(System.Object sender, System.EventArgs e)
        {
            int result = 0;

            // Actions are locked before the request, so a failed read leaves Set and Default
            // disabled and Save hidden.
            btnSetInfo.Enabled = false;
            btnDefInfo.Enabled = false;
            btnSaveInfo.Visible = false;

            result = netTran.GetParam(mBctParam, txtUserName.Text, txtPassword.Text);
            // GetParam signals success with 1; any other value is treated as failure.
            if (result != 1)
            {
                System.Windows.Forms.MessageBox.Show("Get Public Parameters Error!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The base block is shown even if the data block fails to display, so the form can be
            // partly refreshed when the second error appears.
            ShowNDevParam(netTran.ParamUBase);
            if (!ShowNDevParam(netTran.ParamUData))
            {
                System.Windows.Forms.MessageBox.Show("Get data Parameters Error!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            btnSetInfo.Enabled = true;
            btnDefInfo.Enabled = true;

            System.Windows.Forms.MessageBox.Show("Get All Parameters ok!", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        private void btnSetInfo_Click(System.Object sender, System.EventArgs e)
        {
            int result = 0;

            // Writes the form into the transport's own structs, so the following SetParam calls
            // send exactly what was just packed.
            SetNDevParam(ref netTran.ParamUBase, ref netTran.ParamUData);

            // Block 0 is the base parameters and block 1 is the data parameters; the second is
            // sent only if the first returns 1.
            result = netTran.SetParam(mBctParam, 0);
            if (result != 1)
            {
                System.Windows.Forms.MessageBox.Show("Set base Parameters Error!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            result = netTran.SetParam(mBctParam, 1);
            if (result != 1)
            {
                System.Windows.Forms.MessageBox.Show("Set data Parameters Error!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Save becomes visible only after both blocks are accepted, so saving always follows a
            // completed write.
            this.btnSaveInfo.Visible = true;

            System.Windows.Forms.MessageBox.Show("Set All Parameters ok!", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 默认参数
        /// </summary>
        private void btnDefInfo_Click(System.Object sender, System.EventArgs e)
        {
            DefNDevParam();
        }

        /// <summary>
        /// 保存重启
        /// </summary>
        private void btnSaveInfo_Click(System.Object sender, System.EventArgs e)
        {
            if (netTran.SaveParam(mBctParam) == 1)
            {
                System.Windows.Forms.MessageBox.Show("Save Parameters ok,if you want to set paramater, you must broadcast again", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closes the transport before Cancel; the message tells the user a new broadcast
                // is needed before further changes.
                this.Close();
                Cancel(sender, e);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Save Error!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 服务类型切换
        /// </summary>
        private void cmbServType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Indices 2 and 3 are the UDP and TCP server modes, which need no remote address, so
            // the remote panel is disabled for them.
            pnlRemote.Enabled = (cmbServType.SelectedIndex != 2 && cmbServType.SelectedIndex != 3);
        }

        /// <summary>
        /// DHCP模式切换
        /// </summary>
        private void cmbDhcpMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            bool flag;
            // Static IP, index 1, enables the IP, mask and gateway boxes; DHCP disables all three.
            txtNetMask.Enabled = txtGateWay.Enabled = (cmbDhcpMode.SelectedIndex == 1);

            flag = (cmbDhcpMode.SelectedIndex == 1);
            txtNetMask.Enabled = flag;
            txtGateWay.Enabled = flag;
            txtIP.Enabled = flag;
        }
    }
}
