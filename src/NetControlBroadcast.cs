/*
 * Finds devices on the local network by UDP broadcast and lets the user pick one. When the control
 * loads, InitInfo2 opens one BctBroadcast listener for each local IP address, and every listener
 * reports to BctSearch_BctEvent. The Search button (or F1) clears the list, then has each listener
 * send four probe packets to each subnet broadcast address and to 255.255.255.255. Replies come
 * back as BctParam objects. They are handled on the UI thread, deduplicated into BctParamArray and
 * shown in listView_Dev. Selecting a row looks up its BctParam and raises ItemsSelected, and Deal
 * closes all listeners and ends the dialog.
 */
using SOLRINIX.Bases.Controls;
using SOLRINIX.Initializer;
using SOLRINIX.Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SOLRINIX.NetConfig
{
    public class NetControlBroadcast : BaseControl
    {
        /// <summary>
        /// Per-address listeners created by InitInfo2; Close shuts each one and empties the list.
        /// </summary>
        List<BctBroadcast> bctSearchArray = new List<BctBroadcast>();
        /// <summary>
        /// Fixed-port listeners opened by InitInfo and closed by Close.
        /// </summary>
        BctBroadcast bctSearchC = new BctBroadcast();
        BctBroadcast bctSearchA = new BctBroadcast();
        BctBroadcast bctSearchU = new BctBroadcast();
        BctBroadcast bctSearchW = new BctBroadcast();
        /// <summary>
        /// Device picked in the list, set by listView_Dev_Click; it is null after a click that
        /// leaves no row selected.
        /// </summary>
        BctParam bctParam = new BctParam();
        /// <summary>
        /// Replies kept once per pair of remote endpoint and MAC, as judged by BctParam.Match;
        /// ClearParam swaps in a new list.
        /// </summary>
        public List<BctParam> BctParamArray = new List<BctParam>();
        #region 控件循环组
        public NetControlBroadcast()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 启动回调用初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ControlLoad(object sender, EventArgs e)
        {
            // Show and DoEvents let the control paint first; BeginInvoke then queues InitInfo2 on
            // the control's thread, so it runs after ControlLoad has returned.
            base.ControlLoad(sender, e);
            Show();
            Application.DoEvents();
            BeginInvoke(new MethodInvoker(() =>
            {
                InitInfo2();
            }));
        }
        /// <summary>
        /// 更换前端语言时刷新
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                #region default
                // The three arrays must keep the same length and order, because the entries are
                // read by position below: title, search button, deal button, UDP button.
                string[] default_str = new string[]{
              "Net Config",
              "Broadcast",
              "Config",
              "UDP Test"};
                #endregion
                #region ChsStr
                string[] chs_str = new string[]{
              "网络模块配置软件",
              "搜索",
              "设置",
              "UDP测试"};
                #endregion
                #region ChtStr
                string[] cht_str = new string[]{
              "網絡模塊配置軟件",
              "搜索",
              "設置",
              "UDP測試"};
                #endregion
                //往配置文件中增加赋初始值
                string[] text_arr = IniSettings.LoadLanguage("net/netbroadcast", default_str, chs_str, cht_str);
                // arr_id steps through text_arr in order; if an index is out of range, the empty
                // catch leaves the remaining texts as they were.
                int arr_id = 0;
                Text = text_arr[arr_id++];
                // The F1 suffix matches the key that PassOnKeys sends to btnSearch_Click.
                btnSearch.Text = text_arr[arr_id++] + "(F1)";
                btnDeal.Text = text_arr[arr_id++];
                btnUdp.Text = text_arr[arr_id++];
            }
            catch
            {
            }
        }
        /// <summary>
        /// 控件前端按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PassOnKeys(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) return;
            if (e.KeyCode == Keys.F1)
            {
                btnSearch_Click(btnSearch, e);
            }
            // While the settings key UDPTEST is present, every key other than Escape is also
            // passed to the UDP button handler.
            if (IniSettings.KeyContains("UDPTEST"))
            {
                btnUdp_Click(btnUdp, e);
            }
        }
        /// <summary>
        /// 释放控件数据
        /// </summary>
        public override void Close()
        {
            // Both the fixed and the per-address listeners are closed; clearing bctSearchArray
            // afterwards means a later Close does not reach the same listeners again.
            bctSearchC.Close();
            bctSearchA.Close();
            bctSearchU.Close();
            bctSearchW.Close();
            for (int i = 0; i < bctSearchArray.Count; i++)
            {
                bctSearchArray[i].Close();
            }
            bctSearchArray.Clear();
        }
        #endregion
        #region 数据初始化
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitInfo2()
        {
            //扫描所有已激活的网卡
            List<string> ipArr = IPTrans.GetIPAddress();
            // The port comes from IPTrans.GetFirstAvailablePort called with 48893, once for each
            // address.
            foreach (string eachIP in ipArr)
            {
                // DoEvents between listener setups keeps the UI responsive while sockets open.
                Application.DoEvents();
                BctBroadcast eachBot = new BctBroadcast();
                // The handler is attached before Listen, so replies that arrive right after the
                // socket opens are still handled.
                eachBot.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                eachBot.Listen(eachIP, IPTrans.GetFirstAvailablePort(48893));
                bctSearchArray.Add(eachBot);
            }
            Application.DoEvents();
        }
        /// <summary>
        /// Each of the four listeners is set up only when it is not already active, so a second
        /// call does not re-listen on an active socket.
        /// </summary>
        private void InitInfo()
        {
            //48893端口监听
            if (!bctSearchC.IsActive)
            {
                bctSearchC.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                bctSearchC.Listen(IPTrans.GetFirstAvailablePort(48893));
            }
            //48890端口监听
            if (!bctSearchA.IsActive)
            {
                bctSearchA.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                bctSearchA.Listen(IPTrans.GetFirstAvailablePort(48890));
            }
            //48891端口监听
            if (!bctSearchU.IsActive)
            {
                bctSearchU.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                bctSearchU.Listen(IPTrans.GetFirstAvailablePort(48891));
            }
            //48892端口监听
            if (!bctSearchW.IsActive)
            {
                bctSearchW.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                bctSearchW.Listen(IPTrans.GetFirstAvailablePort(48892));
            }
        }
        /// <summary>
        /// 广播收到的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BctSearch_BctEvent(object sender, UdpEventArgs e)
        {
            // Only events with status Recived and a non-null Param are handled; every other status
            // is ignored.
            if (e.Status == UdpStatus.Recived)
            {
                if (e.Param == null) return;
                // Invoke runs the block on the control's thread and waits for it, so BctParamArray
                // and listView_Dev are changed on that thread only.
                Invoke(new MethodInvoker(() =>
                {
                    //查看列表中是否已经出现
                    AddBctParam((BctParam)e.Param);
                    // The whole array is passed each time; UpdataListView skips rows that are
                    // already shown.
                    UpdataListView(BctParamArray);
                }));
            }
        }
        #endregion
        #region BctParam广播响应包信息
        /// <summary>
        /// 检查是否已经添加到广播解析信息
        /// </summary>
        /// <param name="param"></param>
        private void AddBctParam(BctParam param)
        {
            // Linear scan on RemoteIPE and MAC; when a reply matches an entry, the new one is
            // dropped and the first one kept.
            for (int i = 0; i < BctParamArray.Count; i++)
            {
                if (BctParamArray[i].Match(param.RemoteIPE, param.MAC)) return;
            }
            BctParamArray.Add(param);
        }
        /// <summary>
        /// 查询设备
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="mac">MAC</param>
        /// <returns>匹配的数据</returns>
        public BctParam FindParam(string ip, string mac)
        {
            // Returns the first match; when nothing matches, it returns a new empty BctParam
            // rather than null.
            for (int i = 0; i < BctParamArray.Count; i++)
            {
                if (BctParamArray[i].Match(ip, mac))
                    return BctParamArray[i];
            }
            return new BctParam();
        }
        /// <summary>
        /// 清除所有的设备
        /// </summary>
        public void ClearParam()
        {
            // Assigning a new list leaves any earlier reference to the old list with its old
            // contents.
            BctParamArray = new List<BctParam>();
        }
        #endregion
        #region 控件公开操作
        /// <summary>
        /// 更新列表信息
        /// </summary>
        /// <param name="BctParamArray">需要更新的信息BCT信息数组</param>
        private void UpdataListView(List<BctParam> BctParamArray)
        {
            // Rows are matched by the text of column 1 (IP) and column 2 (MAC), not by RemoteIPE
            // as AddBctParam does. Each call compares every entry with every row.
            foreach (BctParam eachParam in BctParamArray)
            {
                bool bexists = false;
                foreach (ListViewItem eachItem in listView_Dev.Items)
                {
                    if (eachParam.IP == eachItem.SubItems[1].Text
                        && eachParam.MAC == eachItem.SubItems[2].Text)
                        bexists = true;
                }
                if (bexists == false)
                {
                    // Sub-items are added in the same order as the designer columns: type, IP,
                    // MAC, name, local endpoint, remote endpoint. The lookups by SubItems[1] and
                    // [2] depend on this order.
                    ListViewItem termItem = listView_Dev.Items.Add(eachParam.TypeString);
                    termItem.SubItems.Add(eachParam.IP);
                    termItem.SubItems.Add(eachParam.MAC);
                    termItem.SubItems.Add(eachParam.DEV);
                    termItem.SubItems.Add(eachParam.LocalIPE.ToString());
                    termItem.SubItems.Add(eachParam.RemoteIPE.ToString());
                }
            }
        }
        /// <summary>
        /// 获得选择的序列之
        /// </summary>
        /// <returns>序列号</returns>
        public int TryGetSelDev()
        {
            // MultiSelect is false, so at most one row is selected; the method returns its index,
            // or -1 when none is selected.
            if (listView_Dev.SelectedItems.Count > 0)
            {
                return listView_Dev.SelectedItems[0].Index;
            }
            else return -1;
        }
        #endregion
        #region 基本操作
        /// <summary>
        /// 列表选择一个设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_Dev_Click(object sender, EventArgs e)
        {
            int i = TryGetSelDev();
            if (i == -1)
            {
                bctParam = null;
                btnDeal.Enabled = false;
            }
            else
            {
                // The row's IP and MAC text are read back into FindParam. The status label and
                // ItemsSelected both get that BctParam.
                bctParam = FindParam(listView_Dev.SelectedItems[0].SubItems[1].Text, listView_Dev.SelectedItems[0].SubItems[2].Text);
                lblStatus.Text = "Current IP:" + bctParam.IP + "  MAC:" + bctParam.MAC + Environment.NewLine;
                ItemsSelected(this, new InfoEventArgs(bctParam));
                btnDeal.Enabled = true;
            }
        }
        #endregion
        #region 控件消息处理
        private void listView_Dev_DoubleClick(object sender, EventArgs e)
        {
            // The click logic runs first so bctParam is current; Deal only follows if a row ended
            // up selected.
            listView_Dev_Click(sender, e);
            if (btnDeal.Enabled) btnDeal_Click(sender, e);
        }
        private void btnDeal_Click(object sender, EventArgs e)
        {
            // ActionState is set before Close and OK, so the OK path sees EndDialog, and all
            // listeners are already shut.
            ActionState = ActionType.EndDialog;
            Close();
            this.OK(sender, e);
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Deal and Search are disabled, and the list and stored replies are cleared, so only
            // replies to this search are shown.
            btnDeal.Enabled = false;
            listView_Dev.Items.Clear();
            ClearParam();
            btnSearch.Enabled = false;
            //扫描所有已激活的网卡
            List<string> ipArr = IPTrans.GetBroadcastAddress();
            // The limited broadcast address is appended after the per-subnet broadcast addresses.
            ipArr.Add("255.255.255.255");
            // For each listener and each address, four packets are sent: a text payload to port
            // 48899, a four-byte payload to port 1500, and two BctConvert command packets to port
            // 48899. Because of DoEvents, replies can be listed while sending is still going on.
            for (int i = 0; i < bctSearchArray.Count; i++)
            {
                foreach (string broadIP in ipArr)
                {
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(broadIP, 48899, Encoding.Default.GetBytes("HF-A11ASSISTHREAD")); //启用广播
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(broadIP, 1500, new byte[] { 0xFF, 0x01, 0x01, 0x02 }); //启用广播
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(broadIP, 48899, BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xE7, 0x32, null)); //启用广播
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(broadIP, 48899, BctConvert.BuildCmdPacketByte(0x7c, 0xFFFF, 0xEC, 0x32, null)); //启用广播
                }
            }
            Application.DoEvents();
            // Search is re-enabled only after every listener has sent to every address.
            btnSearch.Enabled = true;
        }
        private void btnUdp_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region 控件事件
        private void cmsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every menu item is enabled only when a row is selected.
            foreach (ToolStripItem i in cmsMenu.Items)
                i.Enabled = listView_Dev.SelectedItems.Count > 0;
        }
        private void tsmiOpenWeb_Click(object sender, EventArgs e)
        {
            if (listView_Dev.SelectedItems != null && listView_Dev.SelectedItems.Count != 0)
            {
                string ip = listView_Dev.SelectedItems[0].SubItems[1].Text;
                System.Diagnostics.Process.Start("http://" + ip);
            }
        }

        private void tsmiCopyIP_Click(object sender, EventArgs e)
        {
            if (listView_Dev.SelectedItems != null && listView_Dev.SelectedItems.Count != 0)
            {
                string ip = listView_Dev.SelectedItems[0].SubItems[1].Text;
                Clipboard.Clear();
                // The clipboard is cleared before the IP column text is placed on it.
                Clipboard.SetText(ip);
            }
        }
        #endregion
        #region 组件设计器生成的代码
        private ListView listView_Dev;
        private ColumnHeader colwifi;
        private ColumnHeader colip;
        internal ColumnHeader colmac;
        private ColumnHeader colname;
        private ColumnHeader collocal;
        private ColumnHeader colremote;
        private TextBox txtRes;
        private Label lblStatus;
        private Panel pnlButton;
        private Button btnDeal;
        private Button btnSearch;
        private Button btnUdp;
        private ContextMenuStrip cmsMenu;
        private ToolStripMenuItem tsmiOpenWeb;
        private ToolStripMenuItem tsmiCopyIP;
        private ToolStripMenuItem tsmiUpdate;
        private ToolStripSeparator tssIPSpace;
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here fixes the SubItems indexes used in the code above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.listView_Dev = new ListView();
            this.colwifi = new ColumnHeader();
            this.colip = new ColumnHeader();
            this.colmac = new ColumnHeader();
            this.colname = new ColumnHeader();
            this.collocal = new ColumnHeader();
            this.colremote = new ColumnHeader();
            this.cmsMenu = new ContextMenuStrip(this.components);
            this.tsmiOpenWeb = new ToolStripMenuItem();
            this.tsmiCopyIP = new ToolStripMenuItem();
            this.tssIPSpace = new ToolStripSeparator();
            this.tsmiUpdate = new ToolStripMenuItem();
            this.txtRes = new TextBox();
            this.lblStatus = new Label();
            this.pnlButton = new Panel();
            this.btnUdp = new Button();
            this.btnDeal = new Button();
            this.btnSearch = new Button();
            this.cmsMenu.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Dev
            // 
            this.listView_Dev.BorderStyle = BorderStyle.FixedSingle;
            this.listView_Dev.Columns.AddRange(new ColumnHeader[] {
            this.colwifi,
            this.colip,
            this.colmac,
            this.colname,
            this.collocal,
            this.colremote});
            this.listView_Dev.ContextMenuStrip = this.cmsMenu;
            this.listView_Dev.Dock = DockStyle.Fill;
            this.listView_Dev.FullRowSelect = true;
            this.listView_Dev.HideSelection = false;
            this.listView_Dev.Location = new Point(0, 70);
            this.listView_Dev.MultiSelect = false;
            this.listView_Dev.Name = "listView_Dev";
            this.listView_Dev.Size = new Size(700, 442);
            this.listView_Dev.TabIndex = 60;
            this.listView_Dev.TabStop = false;
            this.listView_Dev.UseCompatibleStateImageBehavior = false;
            this.listView_Dev.View = View.Details;
            this.listView_Dev.Click += new EventHandler(this.listView_Dev_Click);
            this.listView_Dev.DoubleClick += new EventHandler(this.listView_Dev_DoubleClick);
            // 
            // colwifi
            // 
            this.colwifi.Text = "T";
            this.colwifi.Width = 28;
            // 
            // colip
            // 
            this.colip.Text = "IP";
            this.colip.Width = 98;
            // 
            // colmac
            // 
            this.colmac.Text = "Mac";
            this.colmac.Width = 106;
            // 
            // colname
            // 
            this.colname.Text = "Name";
            this.colname.Width = 160;
            // 
            // collocal
            // 
            this.collocal.Text = "LocalIEP";
            this.collocal.Width = 160;
            // 
            // colremote
            // 
            this.colremote.Text = "RemoteIEP";
            this.colremote.Width = 160;
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmiOpenWeb,
            this.tsmiCopyIP,
            this.tssIPSpace,
            this.tsmiUpdate});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new Size(140, 76);
            this.cmsMenu.Opening += new CancelEventHandler(this.cmsMenu_Opening);
            // 
            // tsmiOpenWeb
            // 
            this.tsmiOpenWeb.Name = "tsmiOpenWeb";
            this.tsmiOpenWeb.Size = new Size(139, 22);
            this.tsmiOpenWeb.Text = "Open Web";
            this.tsmiOpenWeb.Click += new EventHandler(this.tsmiOpenWeb_Click);
            // 
            // tsmiCopyIP
            // 
            this.tsmiCopyIP.Name = "tsmiCopyIP";
            this.tsmiCopyIP.Size = new Size(139, 22);
            this.tsmiCopyIP.Text = "Copy IP";
            this.tsmiCopyIP.Click += new EventHandler(this.tsmiCopyIP_Click);
            // 
            // tssIPSpace
            // 
            this.tssIPSpace.Name = "tssIPSpace";
            this.tssIPSpace.Size = new Size(136, 6);
            this.tssIPSpace.Visible = false;
            // 
            // tsmiUpdate
            // 
            this.tsmiUpdate.Name = "tsmiUpdate";
            this.tsmiUpdate.Size = new Size(139, 22);
            this.tsmiUpdate.Text = "Update";
            this.tsmiUpdate.Visible = false;
            // 
            // txtRes
            // 
            this.txtRes.BorderStyle = BorderStyle.FixedSingle;
            this.txtRes.Dock = DockStyle.Bottom;
            this.txtRes.Location = new Point(0, 512);
            this.txtRes.Multiline = true;
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new Size(700, 88);
            this.txtRes.TabIndex = 63;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Dock = DockStyle.Top;
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(0, 42);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(700, 28);
            this.lblStatus.TabIndex = 62;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.btnUdp);
            this.pnlButton.Controls.Add(this.btnDeal);
            this.pnlButton.Controls.Add(this.btnSearch);
            this.pnlButton.Dock = DockStyle.Top;
            this.pnlButton.Location = new Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new Padding(3);
            this.pnlButton.Size = new Size(700, 42);
            this.pnlButton.TabIndex = 61;
            // 
            // btnUdp
            // 
            this.btnUdp.AutoSize = true;
            this.btnUdp.Dock = DockStyle.Right;
            this.btnUdp.Location = new Point(595, 3);
            this.btnUdp.Name = "btnUdp";
            this.btnUdp.Size = new Size(100, 34);
            this.btnUdp.TabIndex = 57;
            this.btnUdp.TabStop = false;
            this.btnUdp.Text = "UDP Test";
            this.btnUdp.UseVisualStyleBackColor = true;
            this.btnUdp.Visible = false;
            this.btnUdp.Click += new EventHandler(this.btnUdp_Click);
            // 
            // btnDeal
            // 
            this.btnDeal.Dock = DockStyle.Left;
            this.btnDeal.Enabled = false;
            this.btnDeal.Location = new Point(103, 3);
            this.btnDeal.Name = "btnDeal";
            this.btnDeal.Size = new Size(100, 34);
            this.btnDeal.TabIndex = 56;
            this.btnDeal.TabStop = false;
            this.btnDeal.Text = "Deal";
            this.btnDeal.UseVisualStyleBackColor = true;
            this.btnDeal.Click += new EventHandler(this.btnDeal_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = DockStyle.Left;
            this.btnSearch.Location = new Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(100, 34);
            this.btnSearch.TabIndex = 50;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Broadcast(F1)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // NetControlBroadcast
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.listView_Dev);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButton);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "NetControlBroadcast";
            this.Size = new Size(700, 600);
            this.Controls.SetChildIndex(this.pnlButton, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.txtRes, 0);
            this.Controls.SetChildIndex(this.listView_Dev, 0);
            this.cmsMenu.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
