/*
 * Shows one device found by broadcast search and opens a NetTranA listener for it. The constructor
 * keeps the passed BctParam (or a default one when it is null), writes its IP and MAC to the
 * status label, and listens on the address and port of its LocalIPE. Close shuts that listener
 * before calling the base Close.
 */
using SOLRINIX.Bases.Controls;
using SOLRINIX.Network;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// 网络传输控件
    /// </summary>
    public class NetControlN : BaseControl
    {
        /// <summary>
        /// Replaced by the constructor argument unless that argument is null.
        /// </summary>
        BctParam mBctParam = new BctParam();
        NetTranA netTran = new NetTranA();
        #region 控件循环组
        public NetControlN(BctParam bctParam)
        {
            // InitializeComponent must come first, because InitBroadcast writes to lblStatus.
            InitializeComponent();
            if (bctParam != null) mBctParam = bctParam;
            InitBroadcast();
            InitInfo();
        }
        /// <summary>
        /// 启动回调用初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ControlLoad(object sender, EventArgs e)
        {
            base.ControlLoad(sender, e);
        }
        /// <summary>
        /// 更换前端语言时刷新
        /// </summary>
        public override void ChangeLanguage()
        {
        }
        /// <summary>
        /// 控件前端按键响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PassOnKeys(object sender, KeyEventArgs e)
        {
            base.PassOnKeys(sender, e);
        }
        /// <summary>
        /// 释放控件数据
        /// </summary>
        public override void Close()
        {
            // The listener is shut before the base Close runs.
            netTran.Close();
            base.Close();
        }
        #endregion
        #region 数据处理
        private void InitBroadcast()
        {
            lblStatus.Text = "Device IP:" + mBctParam.IP + "  MAC:" + mBctParam.MAC;
            // Listens on the same local address and port at which the device's broadcast reply was
            // received.
            netTran.Listen(mBctParam.LocalIPE.Address.ToString(), mBctParam.LocalIPE.Port);
        }
        #endregion
        #region 数据初始化
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitInfo()
        {

        }
        #endregion
        #region 组件设计器生成的代码
        private Label lblStatus;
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

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Dock = DockStyle.Top;
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(700, 22);
            this.lblStatus.TabIndex = 180;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NetControlN
            // 
            this.Controls.Add(this.lblStatus);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "NetControlN";
            this.Size = new Size(700, 600);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
