namespace SOLRINIX.NetConfig
{
    partial class NetControlU
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnDefInfo = new System.Windows.Forms.Button();
            this.btnSetInfo = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.tabBase = new System.Windows.Forms.TabPage();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.pnlRemote = new System.Windows.Forms.Panel();
            this.lblRemotePort = new System.Windows.Forms.Label();
            this.txtRemotePort = new System.Windows.Forms.TextBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.txtRemoteIP = new System.Windows.Forms.TextBox();
            this.pnlLocal = new System.Windows.Forms.Panel();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.lblGateWay = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.lblDevName = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblDhcpMode = new System.Windows.Forms.Label();
            this.cmbDhcpMode = new System.Windows.Forms.ComboBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.lblServType = new System.Windows.Forms.Label();
            this.cmbServType = new System.Windows.Forms.ComboBox();
            this.tabComport = new System.Windows.Forms.TabPage();
            this.pnlExp = new System.Windows.Forms.Panel();
            this.chkIDType8 = new System.Windows.Forms.CheckBox();
            this.chkIDType6 = new System.Windows.Forms.CheckBox();
            this.chkIDType7 = new System.Windows.Forms.CheckBox();
            this.chkIDType5 = new System.Windows.Forms.CheckBox();
            this.chkIDType4 = new System.Windows.Forms.CheckBox();
            this.chkIDType3 = new System.Windows.Forms.CheckBox();
            this.chkIDType2 = new System.Windows.Forms.CheckBox();
            this.chkIDType1 = new System.Windows.Forms.CheckBox();
            this.lblDevIDType = new System.Windows.Forms.Label();
            this.lblDevID = new System.Windows.Forms.Label();
            this.txtDevID = new System.Windows.Forms.TextBox();
            this.pnlCom = new System.Windows.Forms.Panel();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblComPara = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.pnlServer = new System.Windows.Forms.Panel();
            this.lblDelayReset = new System.Windows.Forms.Label();
            this.txtDelayReset = new System.Windows.Forms.TextBox();
            this.pnlOtherSettings = new System.Windows.Forms.Panel();
            this.lblHttpPort = new System.Windows.Forms.Label();
            this.txtHttpPort = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblOtherAttend = new System.Windows.Forms.Label();
            this.pnlButton.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.tabBase.SuspendLayout();
            this.pnlRemote.SuspendLayout();
            this.pnlLocal.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.tabComport.SuspendLayout();
            this.pnlExp.SuspendLayout();
            this.pnlCom.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.pnlServer.SuspendLayout();
            this.pnlOtherSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.btnSaveInfo);
            this.pnlButton.Controls.Add(this.btnDefInfo);
            this.pnlButton.Controls.Add(this.btnSetInfo);
            this.pnlButton.Controls.Add(this.btnGetInfo);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 555);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(3);
            this.pnlButton.Size = new System.Drawing.Size(700, 45);
            this.pnlButton.TabIndex = 165;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.AutoSize = true;
            this.btnSaveInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveInfo.Location = new System.Drawing.Point(595, 3);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(100, 37);
            this.btnSaveInfo.TabIndex = 100;
            this.btnSaveInfo.TabStop = false;
            this.btnSaveInfo.Text = "Save && Reset";
            this.btnSaveInfo.UseVisualStyleBackColor = true;
            this.btnSaveInfo.Visible = false;
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // btnDefInfo
            // 
            this.btnDefInfo.AutoSize = true;
            this.btnDefInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDefInfo.Enabled = false;
            this.btnDefInfo.Location = new System.Drawing.Point(203, 3);
            this.btnDefInfo.Name = "btnDefInfo";
            this.btnDefInfo.Size = new System.Drawing.Size(100, 37);
            this.btnDefInfo.TabIndex = 97;
            this.btnDefInfo.TabStop = false;
            this.btnDefInfo.Text = "默认参数";
            this.btnDefInfo.UseVisualStyleBackColor = true;
            this.btnDefInfo.Click += new System.EventHandler(this.btnDefInfo_Click);
            // 
            // btnSetInfo
            // 
            this.btnSetInfo.AutoSize = true;
            this.btnSetInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetInfo.Enabled = false;
            this.btnSetInfo.Location = new System.Drawing.Point(103, 3);
            this.btnSetInfo.Name = "btnSetInfo";
            this.btnSetInfo.Size = new System.Drawing.Size(100, 37);
            this.btnSetInfo.TabIndex = 2;
            this.btnSetInfo.TabStop = false;
            this.btnSetInfo.Text = "设置参数";
            this.btnSetInfo.UseVisualStyleBackColor = true;
            this.btnSetInfo.Click += new System.EventHandler(this.btnSetInfo_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.AutoSize = true;
            this.btnGetInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetInfo.Location = new System.Drawing.Point(3, 3);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(100, 37);
            this.btnGetInfo.TabIndex = 98;
            this.btnGetInfo.TabStop = false;
            this.btnGetInfo.Text = "获取参数";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(700, 22);
            this.lblStatus.TabIndex = 166;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.tabBase);
            this.tabInfo.Controls.Add(this.tabComport);
            this.tabInfo.Controls.Add(this.tabOther);
            this.tabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInfo.Location = new System.Drawing.Point(0, 22);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(700, 533);
            this.tabInfo.TabIndex = 176;
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.pnlPort);
            this.tabBase.Controls.Add(this.pnlRemote);
            this.tabBase.Controls.Add(this.pnlLocal);
            this.tabBase.Controls.Add(this.pnlBase);
            this.tabBase.Location = new System.Drawing.Point(4, 26);
            this.tabBase.Name = "tabBase";
            this.tabBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabBase.Size = new System.Drawing.Size(692, 503);
            this.tabBase.TabIndex = 0;
            this.tabBase.Text = "Base Settings";
            this.tabBase.UseVisualStyleBackColor = true;
            // 
            // pnlPort
            // 
            this.pnlPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPort.Location = new System.Drawing.Point(3, 159);
            this.pnlPort.Name = "pnlPort";
            this.pnlPort.Size = new System.Drawing.Size(686, 32);
            this.pnlPort.TabIndex = 173;
            // 
            // pnlRemote
            // 
            this.pnlRemote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRemote.Controls.Add(this.lblRemotePort);
            this.pnlRemote.Controls.Add(this.txtRemotePort);
            this.pnlRemote.Controls.Add(this.lblRemoteIP);
            this.pnlRemote.Controls.Add(this.txtRemoteIP);
            this.pnlRemote.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRemote.Location = new System.Drawing.Point(3, 127);
            this.pnlRemote.Name = "pnlRemote";
            this.pnlRemote.Size = new System.Drawing.Size(686, 32);
            this.pnlRemote.TabIndex = 172;
            // 
            // lblRemotePort
            // 
            this.lblRemotePort.AutoSize = true;
            this.lblRemotePort.Location = new System.Drawing.Point(234, 8);
            this.lblRemotePort.Name = "lblRemotePort";
            this.lblRemotePort.Size = new System.Drawing.Size(73, 17);
            this.lblRemotePort.TabIndex = 152;
            this.lblRemotePort.Text = "Server Port";
            // 
            // txtRemotePort
            // 
            this.txtRemotePort.Location = new System.Drawing.Point(352, 5);
            this.txtRemotePort.Name = "txtRemotePort";
            this.txtRemotePort.Size = new System.Drawing.Size(100, 23);
            this.txtRemotePort.TabIndex = 141;
            this.txtRemotePort.TabStop = false;
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Location = new System.Drawing.Point(10, 8);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Size = new System.Drawing.Size(60, 17);
            this.lblRemoteIP.TabIndex = 151;
            this.lblRemoteIP.Text = "Server IP";
            // 
            // txtRemoteIP
            // 
            this.txtRemoteIP.Location = new System.Drawing.Point(128, 5);
            this.txtRemoteIP.Name = "txtRemoteIP";
            this.txtRemoteIP.Size = new System.Drawing.Size(100, 23);
            this.txtRemoteIP.TabIndex = 140;
            this.txtRemoteIP.TabStop = false;
            // 
            // pnlLocal
            // 
            this.pnlLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLocal.Controls.Add(this.lblIP);
            this.pnlLocal.Controls.Add(this.lblPort);
            this.pnlLocal.Controls.Add(this.txtIP);
            this.pnlLocal.Controls.Add(this.txtGateWay);
            this.pnlLocal.Controls.Add(this.txtPort);
            this.pnlLocal.Controls.Add(this.lblNetMask);
            this.pnlLocal.Controls.Add(this.lblGateWay);
            this.pnlLocal.Controls.Add(this.txtNetMask);
            this.pnlLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocal.Location = new System.Drawing.Point(3, 65);
            this.pnlLocal.Name = "pnlLocal";
            this.pnlLocal.Size = new System.Drawing.Size(686, 62);
            this.pnlLocal.TabIndex = 171;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(10, 8);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 17);
            this.lblIP.TabIndex = 144;
            this.lblIP.Text = "Local IP";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(234, 8);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(66, 17);
            this.lblPort.TabIndex = 150;
            this.lblPort.Text = "Local Port";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(128, 5);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(100, 23);
            this.txtIP.TabIndex = 133;
            this.txtIP.TabStop = false;
            // 
            // txtGateWay
            // 
            this.txtGateWay.Location = new System.Drawing.Point(352, 35);
            this.txtGateWay.Name = "txtGateWay";
            this.txtGateWay.Size = new System.Drawing.Size(100, 23);
            this.txtGateWay.TabIndex = 134;
            this.txtGateWay.TabStop = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(352, 5);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 23);
            this.txtPort.TabIndex = 139;
            this.txtPort.TabStop = false;
            // 
            // lblNetMask
            // 
            this.lblNetMask.AutoSize = true;
            this.lblNetMask.Location = new System.Drawing.Point(10, 38);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(65, 17);
            this.lblNetMask.TabIndex = 146;
            this.lblNetMask.Text = "Net Mask";
            // 
            // lblGateWay
            // 
            this.lblGateWay.AutoSize = true;
            this.lblGateWay.Location = new System.Drawing.Point(234, 38);
            this.lblGateWay.Name = "lblGateWay";
            this.lblGateWay.Size = new System.Drawing.Size(57, 17);
            this.lblGateWay.TabIndex = 145;
            this.lblGateWay.Text = "Gateway";
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(128, 35);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(100, 23);
            this.txtNetMask.TabIndex = 135;
            this.txtNetMask.TabStop = false;
            // 
            // pnlBase
            // 
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.lblDevName);
            this.pnlBase.Controls.Add(this.txtDevName);
            this.pnlBase.Controls.Add(this.lblDhcpMode);
            this.pnlBase.Controls.Add(this.cmbDhcpMode);
            this.pnlBase.Controls.Add(this.lblMac);
            this.pnlBase.Controls.Add(this.txtMac);
            this.pnlBase.Controls.Add(this.lblServType);
            this.pnlBase.Controls.Add(this.cmbServType);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBase.Location = new System.Drawing.Point(3, 3);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(686, 62);
            this.pnlBase.TabIndex = 170;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(234, 38);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(69, 17);
            this.lblDevName.TabIndex = 156;
            this.lblDevName.Text = "Dev Name";
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(352, 35);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.ReadOnly = true;
            this.txtDevName.Size = new System.Drawing.Size(100, 23);
            this.txtDevName.TabIndex = 155;
            this.txtDevName.TabStop = false;
            // 
            // lblDhcpMode
            // 
            this.lblDhcpMode.AutoSize = true;
            this.lblDhcpMode.Location = new System.Drawing.Point(234, 8);
            this.lblDhcpMode.Name = "lblDhcpMode";
            this.lblDhcpMode.Size = new System.Drawing.Size(77, 17);
            this.lblDhcpMode.TabIndex = 153;
            this.lblDhcpMode.Text = "Dhcp Mode";
            // 
            // cmbDhcpMode
            // 
            this.cmbDhcpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDhcpMode.FormattingEnabled = true;
            this.cmbDhcpMode.Items.AddRange(new object[] {
            "DHCP",
            "Static IP"});
            this.cmbDhcpMode.Location = new System.Drawing.Point(352, 4);
            this.cmbDhcpMode.Name = "cmbDhcpMode";
            this.cmbDhcpMode.Size = new System.Drawing.Size(100, 25);
            this.cmbDhcpMode.TabIndex = 152;
            this.cmbDhcpMode.TabStop = false;
            this.cmbDhcpMode.SelectedIndexChanged += new System.EventHandler(this.cmbDhcpMode_SelectedIndexChanged);
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(10, 38);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(66, 17);
            this.lblMac.TabIndex = 151;
            this.lblMac.Text = "Mac Addr";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(128, 35);
            this.txtMac.Name = "txtMac";
            this.txtMac.ReadOnly = true;
            this.txtMac.Size = new System.Drawing.Size(100, 23);
            this.txtMac.TabIndex = 150;
            this.txtMac.TabStop = false;
            // 
            // lblServType
            // 
            this.lblServType.AutoSize = true;
            this.lblServType.Location = new System.Drawing.Point(10, 8);
            this.lblServType.Name = "lblServType";
            this.lblServType.Size = new System.Drawing.Size(77, 17);
            this.lblServType.TabIndex = 127;
            this.lblServType.Text = "Server Type";
            // 
            // cmbServType
            // 
            this.cmbServType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServType.FormattingEnabled = true;
            this.cmbServType.Items.AddRange(new object[] {
            "UDP Client",
            "TCP Client",
            "UDP Server",
            "TCP Server",
            "HTTPD"});
            this.cmbServType.Location = new System.Drawing.Point(128, 4);
            this.cmbServType.Name = "cmbServType";
            this.cmbServType.Size = new System.Drawing.Size(100, 25);
            this.cmbServType.TabIndex = 125;
            this.cmbServType.TabStop = false;
            this.cmbServType.SelectedIndexChanged += new System.EventHandler(this.cmbServType_SelectedIndexChanged);
            // 
            // tabComport
            // 
            this.tabComport.Controls.Add(this.pnlExp);
            this.tabComport.Controls.Add(this.pnlCom);
            this.tabComport.Controls.Add(this.label1);
            this.tabComport.Location = new System.Drawing.Point(4, 26);
            this.tabComport.Name = "tabComport";
            this.tabComport.Padding = new System.Windows.Forms.Padding(3);
            this.tabComport.Size = new System.Drawing.Size(692, 503);
            this.tabComport.TabIndex = 1;
            this.tabComport.Text = "COM Settings";
            this.tabComport.UseVisualStyleBackColor = true;
            // 
            // pnlExp
            // 
            this.pnlExp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExp.Controls.Add(this.chkIDType8);
            this.pnlExp.Controls.Add(this.chkIDType6);
            this.pnlExp.Controls.Add(this.chkIDType7);
            this.pnlExp.Controls.Add(this.chkIDType5);
            this.pnlExp.Controls.Add(this.chkIDType4);
            this.pnlExp.Controls.Add(this.chkIDType3);
            this.pnlExp.Controls.Add(this.chkIDType2);
            this.pnlExp.Controls.Add(this.chkIDType1);
            this.pnlExp.Controls.Add(this.lblDevIDType);
            this.pnlExp.Controls.Add(this.lblDevID);
            this.pnlExp.Controls.Add(this.txtDevID);
            this.pnlExp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExp.Location = new System.Drawing.Point(3, 87);
            this.pnlExp.Name = "pnlExp";
            this.pnlExp.Size = new System.Drawing.Size(686, 82);
            this.pnlExp.TabIndex = 174;
            // 
            // chkIDType8
            // 
            this.chkIDType8.AutoSize = true;
            this.chkIDType8.Location = new System.Drawing.Point(300, 58);
            this.chkIDType8.Name = "chkIDType8";
            this.chkIDType8.Size = new System.Drawing.Size(77, 21);
            this.chkIDType8.TabIndex = 178;
            this.chkIDType8.Text = "RFC2217";
            this.chkIDType8.UseVisualStyleBackColor = true;
            this.chkIDType8.Visible = false;
            // 
            // chkIDType6
            // 
            this.chkIDType6.AutoSize = true;
            this.chkIDType6.Location = new System.Drawing.Point(237, 58);
            this.chkIDType6.Name = "chkIDType6";
            this.chkIDType6.Size = new System.Drawing.Size(50, 21);
            this.chkIDType6.TabIndex = 177;
            this.chkIDType6.Text = "Link";
            this.chkIDType6.UseVisualStyleBackColor = true;
            this.chkIDType6.Visible = false;
            // 
            // chkIDType7
            // 
            this.chkIDType7.AutoSize = true;
            this.chkIDType7.Location = new System.Drawing.Point(165, 58);
            this.chkIDType7.Name = "chkIDType7";
            this.chkIDType7.Size = new System.Drawing.Size(59, 21);
            this.chkIDType7.TabIndex = 176;
            this.chkIDType7.Text = "Index";
            this.chkIDType7.UseVisualStyleBackColor = true;
            this.chkIDType7.Visible = false;
            // 
            // chkIDType5
            // 
            this.chkIDType5.AutoSize = true;
            this.chkIDType5.Checked = true;
            this.chkIDType5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIDType5.Location = new System.Drawing.Point(322, 9);
            this.chkIDType5.Name = "chkIDType5";
            this.chkIDType5.Size = new System.Drawing.Size(90, 21);
            this.chkIDType5.TabIndex = 175;
            this.chkIDType5.Text = "Auto Reset";
            this.chkIDType5.UseVisualStyleBackColor = true;
            // 
            // chkIDType4
            // 
            this.chkIDType4.AutoSize = true;
            this.chkIDType4.Location = new System.Drawing.Point(89, 58);
            this.chkIDType4.Name = "chkIDType4";
            this.chkIDType4.Size = new System.Drawing.Size(63, 21);
            this.chkIDType4.TabIndex = 174;
            this.chkIDType4.Text = "RS422";
            this.chkIDType4.UseVisualStyleBackColor = true;
            this.chkIDType4.Visible = false;
            // 
            // chkIDType3
            // 
            this.chkIDType3.AutoSize = true;
            this.chkIDType3.Location = new System.Drawing.Point(13, 58);
            this.chkIDType3.Name = "chkIDType3";
            this.chkIDType3.Size = new System.Drawing.Size(63, 21);
            this.chkIDType3.TabIndex = 173;
            this.chkIDType3.Text = "RS485";
            this.chkIDType3.UseVisualStyleBackColor = true;
            this.chkIDType3.Visible = false;
            // 
            // chkIDType2
            // 
            this.chkIDType2.AutoSize = true;
            this.chkIDType2.Location = new System.Drawing.Point(322, 36);
            this.chkIDType2.Name = "chkIDType2";
            this.chkIDType2.Size = new System.Drawing.Size(130, 21);
            this.chkIDType2.TabIndex = 172;
            this.chkIDType2.Text = "Send data with ID";
            this.chkIDType2.UseVisualStyleBackColor = true;
            // 
            // chkIDType1
            // 
            this.chkIDType1.AutoSize = true;
            this.chkIDType1.Location = new System.Drawing.Point(128, 36);
            this.chkIDType1.Name = "chkIDType1";
            this.chkIDType1.Size = new System.Drawing.Size(154, 21);
            this.chkIDType1.TabIndex = 171;
            this.chkIDType1.Text = "Send when connected";
            this.chkIDType1.UseVisualStyleBackColor = true;
            // 
            // lblDevIDType
            // 
            this.lblDevIDType.AutoSize = true;
            this.lblDevIDType.Location = new System.Drawing.Point(10, 38);
            this.lblDevIDType.Name = "lblDevIDType";
            this.lblDevIDType.Size = new System.Drawing.Size(95, 17);
            this.lblDevIDType.TabIndex = 170;
            this.lblDevIDType.Text = "Device ID Type";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(10, 8);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(63, 17);
            this.lblDevID.TabIndex = 169;
            this.lblDevID.Text = "Device ID";
            // 
            // txtDevID
            // 
            this.txtDevID.Location = new System.Drawing.Point(128, 5);
            this.txtDevID.MaxLength = 5;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(100, 23);
            this.txtDevID.TabIndex = 168;
            this.txtDevID.TabStop = false;
            // 
            // pnlCom
            // 
            this.pnlCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCom.Controls.Add(this.cmbStop);
            this.pnlCom.Controls.Add(this.cmbData);
            this.pnlCom.Controls.Add(this.cmbParity);
            this.pnlCom.Controls.Add(this.lblComPara);
            this.pnlCom.Controls.Add(this.lblBaudRate);
            this.pnlCom.Controls.Add(this.cmbBaudRate);
            this.pnlCom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCom.Enabled = false;
            this.pnlCom.Location = new System.Drawing.Point(3, 25);
            this.pnlCom.Name = "pnlCom";
            this.pnlCom.Size = new System.Drawing.Size(686, 62);
            this.pnlCom.TabIndex = 173;
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbStop.Location = new System.Drawing.Point(280, 34);
            this.cmbStop.Name = "cmbStop";
            this.cmbStop.Size = new System.Drawing.Size(60, 25);
            this.cmbStop.TabIndex = 131;
            this.cmbStop.TabStop = false;
            // 
            // cmbData
            // 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbData.Location = new System.Drawing.Point(214, 34);
            this.cmbData.Name = "cmbData";
            this.cmbData.Size = new System.Drawing.Size(60, 25);
            this.cmbData.TabIndex = 130;
            this.cmbData.TabStop = false;
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN",
            "MARK",
            "SPACE"});
            this.cmbParity.Location = new System.Drawing.Point(128, 34);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(80, 25);
            this.cmbParity.TabIndex = 129;
            this.cmbParity.TabStop = false;
            // 
            // lblComPara
            // 
            this.lblComPara.AutoSize = true;
            this.lblComPara.Location = new System.Drawing.Point(10, 38);
            this.lblComPara.Name = "lblComPara";
            this.lblComPara.Size = new System.Drawing.Size(104, 17);
            this.lblComPara.TabIndex = 128;
            this.lblComPara.Text = "Parity/Data/Stop";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(10, 8);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(64, 17);
            this.lblBaudRate.TabIndex = 127;
            this.lblBaudRate.Text = "BaudRate";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.cmbBaudRate.Location = new System.Drawing.Point(128, 4);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(100, 25);
            this.cmbBaudRate.TabIndex = 125;
            this.cmbBaudRate.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(686, 22);
            this.label1.TabIndex = 175;
            this.label1.Text = "**此界面参数一般保持默认值";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.pnlServer);
            this.tabOther.Controls.Add(this.pnlOtherSettings);
            this.tabOther.Controls.Add(this.lblOtherAttend);
            this.tabOther.Location = new System.Drawing.Point(4, 26);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(692, 503);
            this.tabOther.TabIndex = 2;
            this.tabOther.Text = "Other Settings(Non essential)";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // pnlServer
            // 
            this.pnlServer.Controls.Add(this.lblDelayReset);
            this.pnlServer.Controls.Add(this.txtDelayReset);
            this.pnlServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlServer.Location = new System.Drawing.Point(3, 87);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new System.Drawing.Size(686, 62);
            this.pnlServer.TabIndex = 173;
            this.pnlServer.Visible = false;
            // 
            // lblDelayReset
            // 
            this.lblDelayReset.AutoSize = true;
            this.lblDelayReset.Location = new System.Drawing.Point(10, 8);
            this.lblDelayReset.Name = "lblDelayReset";
            this.lblDelayReset.Size = new System.Drawing.Size(76, 17);
            this.lblDelayReset.TabIndex = 146;
            this.lblDelayReset.Text = "Delay Reset";
            // 
            // txtDelayReset
            // 
            this.txtDelayReset.Location = new System.Drawing.Point(128, 5);
            this.txtDelayReset.MaxLength = 7;
            this.txtDelayReset.Name = "txtDelayReset";
            this.txtDelayReset.Size = new System.Drawing.Size(72, 23);
            this.txtDelayReset.TabIndex = 145;
            this.txtDelayReset.TabStop = false;
            // 
            // pnlOtherSettings
            // 
            this.pnlOtherSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOtherSettings.Controls.Add(this.lblHttpPort);
            this.pnlOtherSettings.Controls.Add(this.txtHttpPort);
            this.pnlOtherSettings.Controls.Add(this.txtPassword);
            this.pnlOtherSettings.Controls.Add(this.lblUserName);
            this.pnlOtherSettings.Controls.Add(this.lblPassword);
            this.pnlOtherSettings.Controls.Add(this.txtUserName);
            this.pnlOtherSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOtherSettings.Location = new System.Drawing.Point(3, 25);
            this.pnlOtherSettings.Name = "pnlOtherSettings";
            this.pnlOtherSettings.Size = new System.Drawing.Size(686, 62);
            this.pnlOtherSettings.TabIndex = 172;
            // 
            // lblHttpPort
            // 
            this.lblHttpPort.AutoSize = true;
            this.lblHttpPort.Location = new System.Drawing.Point(10, 8);
            this.lblHttpPort.Name = "lblHttpPort";
            this.lblHttpPort.Size = new System.Drawing.Size(66, 17);
            this.lblHttpPort.TabIndex = 144;
            this.lblHttpPort.Text = "HTTP Port";
            // 
            // txtHttpPort
            // 
            this.txtHttpPort.Location = new System.Drawing.Point(128, 5);
            this.txtHttpPort.Name = "txtHttpPort";
            this.txtHttpPort.Size = new System.Drawing.Size(100, 23);
            this.txtHttpPort.TabIndex = 133;
            this.txtHttpPort.TabStop = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(352, 35);
            this.txtPassword.MaxLength = 6;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 23);
            this.txtPassword.TabIndex = 134;
            this.txtPassword.TabStop = false;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 38);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(74, 17);
            this.lblUserName.TabIndex = 146;
            this.lblUserName.Text = "User Name";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(234, 38);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 17);
            this.lblPassword.TabIndex = 145;
            this.lblPassword.Text = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(128, 35);
            this.txtUserName.MaxLength = 6;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 23);
            this.txtUserName.TabIndex = 135;
            this.txtUserName.TabStop = false;
            // 
            // lblOtherAttend
            // 
            this.lblOtherAttend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOtherAttend.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOtherAttend.ForeColor = System.Drawing.Color.Red;
            this.lblOtherAttend.Location = new System.Drawing.Point(3, 3);
            this.lblOtherAttend.Name = "lblOtherAttend";
            this.lblOtherAttend.Size = new System.Drawing.Size(686, 22);
            this.lblOtherAttend.TabIndex = 163;
            this.lblOtherAttend.Text = "**此界面参数一般保持默认值";
            this.lblOtherAttend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NetControlU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabInfo);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButton);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "NetControlU";
            this.Size = new System.Drawing.Size(700, 600);
            this.Controls.SetChildIndex(this.pnlButton, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.tabInfo, 0);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.tabInfo.ResumeLayout(false);
            this.tabBase.ResumeLayout(false);
            this.pnlRemote.ResumeLayout(false);
            this.pnlRemote.PerformLayout();
            this.pnlLocal.ResumeLayout(false);
            this.pnlLocal.PerformLayout();
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.tabComport.ResumeLayout(false);
            this.pnlExp.ResumeLayout(false);
            this.pnlExp.PerformLayout();
            this.pnlCom.ResumeLayout(false);
            this.pnlCom.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.pnlServer.ResumeLayout(false);
            this.pnlServer.PerformLayout();
            this.pnlOtherSettings.ResumeLayout(false);
            this.pnlOtherSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnSaveInfo;
        private System.Windows.Forms.Button btnDefInfo;
        private System.Windows.Forms.Button btnSetInfo;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage tabBase;
        private System.Windows.Forms.Panel pnlPort;
        private System.Windows.Forms.Panel pnlRemote;
        private System.Windows.Forms.Label lblRemotePort;
        private System.Windows.Forms.TextBox txtRemotePort;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.TextBox txtRemoteIP;
        private System.Windows.Forms.Panel pnlLocal;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblNetMask;
        private System.Windows.Forms.Label lblGateWay;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.Panel pnlBase;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.TextBox txtDevName;
        private System.Windows.Forms.Label lblDhcpMode;
        private System.Windows.Forms.ComboBox cmbDhcpMode;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Label lblServType;
        private System.Windows.Forms.ComboBox cmbServType;
        private System.Windows.Forms.TabPage tabComport;
        private System.Windows.Forms.Panel pnlExp;
        private System.Windows.Forms.CheckBox chkIDType8;
        private System.Windows.Forms.CheckBox chkIDType6;
        private System.Windows.Forms.CheckBox chkIDType7;
        private System.Windows.Forms.CheckBox chkIDType5;
        private System.Windows.Forms.CheckBox chkIDType4;
        private System.Windows.Forms.CheckBox chkIDType3;
        private System.Windows.Forms.CheckBox chkIDType2;
        private System.Windows.Forms.CheckBox chkIDType1;
        private System.Windows.Forms.Label lblDevIDType;
        private System.Windows.Forms.Label lblDevID;
        private System.Windows.Forms.TextBox txtDevID;
        private System.Windows.Forms.Panel pnlCom;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblComPara;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Panel pnlServer;
        private System.Windows.Forms.Label lblDelayReset;
        private System.Windows.Forms.TextBox txtDelayReset;
        private System.Windows.Forms.Panel pnlOtherSettings;
        private System.Windows.Forms.Label lblHttpPort;
        private System.Windows.Forms.TextBox txtHttpPort;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblOtherAttend;
    }
}
