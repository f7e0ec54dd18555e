namespace WiFiModuleProtocolTester
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCreateData = new System.Windows.Forms.Button();
            this.pCmd = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbSetDeviceInfo = new System.Windows.Forms.GroupBox();
            this.pOtherPlatform = new System.Windows.Forms.FlowLayoutPanel();
            this.pModelType = new System.Windows.Forms.Panel();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtModelpin = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pGome = new System.Windows.Forms.Panel();
            this.txtGOMEModel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtGOMEModelpin = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pWechat = new System.Windows.Forms.Panel();
            this.txtWechatType = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pJD = new System.Windows.Forms.Panel();
            this.txtJDUUID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblReportModelInfo = new System.Windows.Forms.Label();
            this.chkAutoReportModelInfo = new System.Windows.Forms.CheckBox();
            this.btnSetDeviceInfo = new System.Windows.Forms.Button();
            this.gbSyncProperties = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblReportAllProperties = new System.Windows.Forms.Label();
            this.btnSyncAllProperties = new System.Windows.Forms.Button();
            this.chkAutoReportAllProperties = new System.Windows.Forms.CheckBox();
            this.gbNetCfg = new System.Windows.Forms.GroupBox();
            this.btnNetCfgQuit = new System.Windows.Forms.Button();
            this.btnNetCfg = new System.Windows.Forms.Button();
            this.gbDeviceInfo = new System.Windows.Forms.GroupBox();
            this.btnDeviceInfo = new System.Windows.Forms.Button();
            this.gbCom = new System.Windows.Forms.GroupBox();
            this.btnOpenCom = new System.Windows.Forms.Button();
            this.cmbComCheckBit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbComStopBit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbComDataBit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbProperties = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkPropertyNeedNotChange = new System.Windows.Forms.CheckBox();
            this.btnCDProperty = new System.Windows.Forms.Button();
            this.btnSyncProperties = new System.Windows.Forms.Button();
            this.pProperties = new System.Windows.Forms.FlowLayoutPanel();
            this.gbFault = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCDFault = new System.Windows.Forms.Button();
            this.btnFault = new System.Windows.Forms.Button();
            this.pFaults = new System.Windows.Forms.FlowLayoutPanel();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.chkShowHeartbeat = new System.Windows.Forms.CheckBox();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbExt = new CollapsibleGroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbActsStatus = new System.Windows.Forms.ComboBox();
            this.btnActsSend = new System.Windows.Forms.Button();
            this.txtActsLeft = new System.Windows.Forms.TextBox();
            this.txtActsID = new System.Windows.Forms.TextBox();
            this.txtActsStep = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtScan = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNettime = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pCmd.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbSetDeviceInfo.SuspendLayout();
            this.pOtherPlatform.SuspendLayout();
            this.pModelType.SuspendLayout();
            this.pGome.SuspendLayout();
            this.pWechat.SuspendLayout();
            this.pJD.SuspendLayout();
            this.panel8.SuspendLayout();
            this.gbSyncProperties.SuspendLayout();
            this.panel9.SuspendLayout();
            this.gbNetCfg.SuspendLayout();
            this.gbDeviceInfo.SuspendLayout();
            this.gbCom.SuspendLayout();
            this.gbProperties.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbFault.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbLog.SuspendLayout();
            this.panel7.SuspendLayout();
            this.gbExt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCreateData);
            this.panel1.Controls.Add(this.pCmd);
            this.panel1.Controls.Add(this.gbDeviceInfo);
            this.panel1.Controls.Add(this.gbCom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 694);
            this.panel1.TabIndex = 0;
            // 
            // btnCreateData
            // 
            this.btnCreateData.Location = new System.Drawing.Point(99, 179);
            this.btnCreateData.Name = "btnCreateData";
            this.btnCreateData.Size = new System.Drawing.Size(89, 23);
            this.btnCreateData.TabIndex = 2;
            this.btnCreateData.Text = "生成数据";
            this.btnCreateData.UseVisualStyleBackColor = true;
            this.btnCreateData.Click += new System.EventHandler(this.btnCreateData_Click);
            // 
            // pCmd
            // 
            this.pCmd.AutoSize = true;
            this.pCmd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pCmd.Controls.Add(this.groupBox5);
            this.pCmd.Controls.Add(this.gbExt);
            this.pCmd.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pCmd.Location = new System.Drawing.Point(9, 182);
            this.pCmd.Name = "pCmd";
            this.pCmd.Size = new System.Drawing.Size(326, 818);
            this.pCmd.TabIndex = 3;
            this.pCmd.SizeChanged += new System.EventHandler(this.pCmd_SizeChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.flowLayoutPanel1);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(320, 489);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "基本命令";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.gbSetDeviceInfo);
            this.flowLayoutPanel1.Controls.Add(this.gbSyncProperties);
            this.flowLayoutPanel1.Controls.Add(this.gbNetCfg);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(310, 449);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // gbSetDeviceInfo
            // 
            this.gbSetDeviceInfo.AutoSize = true;
            this.gbSetDeviceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSetDeviceInfo.Controls.Add(this.pOtherPlatform);
            this.gbSetDeviceInfo.Location = new System.Drawing.Point(3, 3);
            this.gbSetDeviceInfo.Name = "gbSetDeviceInfo";
            this.gbSetDeviceInfo.Size = new System.Drawing.Size(304, 305);
            this.gbSetDeviceInfo.TabIndex = 0;
            this.gbSetDeviceInfo.TabStop = false;
            this.gbSetDeviceInfo.Text = "设备信息";
            // 
            // pOtherPlatform
            // 
            this.pOtherPlatform.AutoSize = true;
            this.pOtherPlatform.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pOtherPlatform.Controls.Add(this.pModelType);
            this.pOtherPlatform.Controls.Add(this.pGome);
            this.pOtherPlatform.Controls.Add(this.pWechat);
            this.pOtherPlatform.Controls.Add(this.pJD);
            this.pOtherPlatform.Controls.Add(this.panel8);
            this.pOtherPlatform.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOtherPlatform.Location = new System.Drawing.Point(14, 20);
            this.pOtherPlatform.Name = "pOtherPlatform";
            this.pOtherPlatform.Size = new System.Drawing.Size(284, 265);
            this.pOtherPlatform.TabIndex = 13;
            // 
            // pModelType
            // 
            this.pModelType.Controls.Add(this.txtModel);
            this.pModelType.Controls.Add(this.label9);
            this.pModelType.Controls.Add(this.label6);
            this.pModelType.Controls.Add(this.txtModelpin);
            this.pModelType.Controls.Add(this.txtVersion);
            this.pModelType.Controls.Add(this.label8);
            this.pModelType.Location = new System.Drawing.Point(3, 3);
            this.pModelType.Name = "pModelType";
            this.pModelType.Size = new System.Drawing.Size(278, 75);
            this.pModelType.TabIndex = 14;
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(86, 3);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(189, 21);
            this.txtModel.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "智城云型号:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "固件版本:";
            // 
            // txtModelpin
            // 
            this.txtModelpin.Location = new System.Drawing.Point(86, 26);
            this.txtModelpin.Name = "txtModelpin";
            this.txtModelpin.ReadOnly = true;
            this.txtModelpin.Size = new System.Drawing.Size(189, 21);
            this.txtModelpin.TabIndex = 3;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(86, 49);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(189, 21);
            this.txtVersion.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "型号PIN:";
            // 
            // pGome
            // 
            this.pGome.Controls.Add(this.txtGOMEModel);
            this.pGome.Controls.Add(this.label11);
            this.pGome.Controls.Add(this.txtGOMEModelpin);
            this.pGome.Controls.Add(this.label12);
            this.pGome.Location = new System.Drawing.Point(3, 84);
            this.pGome.Name = "pGome";
            this.pGome.Size = new System.Drawing.Size(278, 55);
            this.pGome.TabIndex = 0;
            this.pGome.Visible = false;
            // 
            // txtGOMEModel
            // 
            this.txtGOMEModel.Location = new System.Drawing.Point(84, 6);
            this.txtGOMEModel.Name = "txtGOMEModel";
            this.txtGOMEModel.ReadOnly = true;
            this.txtGOMEModel.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModel.TabIndex = 1;


            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "Gome型号:";
            // 
            // txtGOMEModelpin
            // 
            this.txtGOMEModelpin.Location = new System.Drawing.Point(84, 30);
            this.txtGOMEModelpin.Name = "txtGOMEModelpin";
            this.txtGOMEModelpin.ReadOnly = true;
            this.txtGOMEModelpin.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModelpin.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "Gome PIN:";
            // 
            // pWechat
            // 
            this.pWechat.Controls.Add(this.txtWechatType);
            this.pWechat.Controls.Add(this.label13);
            this.pWechat.Location = new System.Drawing.Point(3, 145);
            this.pWechat.Name = "pWechat";
            this.pWechat.Size = new System.Drawing.Size(278, 30);
            this.pWechat.TabIndex = 1;
            this.pWechat.Visible = false;
            // 
            // txtWechatType
            // 
            this.txtWechatType.Location = new System.Drawing.Point(84, 3);
            this.txtWechatType.Name = "txtWechatType";
            this.txtWechatType.ReadOnly = true;
            this.txtWechatType.Size = new System.Drawing.Size(189, 21);
            this.txtWechatType.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "Wechat型号:";
            // 
            // pJD
            // 
            this.pJD.Controls.Add(this.txtJDUUID);
            this.pJD.Controls.Add(this.label14);
            this.pJD.Location = new System.Drawing.Point(3, 181);
            this.pJD.Name = "pJD";
            this.pJD.Size = new System.Drawing.Size(278, 30);
            this.pJD.TabIndex = 2;
            this.pJD.Visible = false;
            // 
            // txtJDUUID
            // 
            this.txtJDUUID.Location = new System.Drawing.Point(84, 3);
            this.txtJDUUID.Name = "txtJDUUID";
            this.txtJDUUID.ReadOnly = true;
            this.txtJDUUID.Size = new System.Drawing.Size(189, 21);
            this.txtJDUUID.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(28, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "JD UUID:";
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel8.Controls.Add(this.lblReportModelInfo);
            this.panel8.Controls.Add(this.chkAutoReportModelInfo);
            this.panel8.Controls.Add(this.btnSetDeviceInfo);
            this.panel8.Location = new System.Drawing.Point(3, 217);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(241, 45);
            this.panel8.TabIndex = 2;
            // 
            // lblReportModelInfo
            // 
            this.lblReportModelInfo.AutoSize = true;
            this.lblReportModelInfo.ForeColor = System.Drawing.Color.Red;
            this.lblReportModelInfo.Location = new System.Drawing.Point(3, 3);
            this.lblReportModelInfo.Name = "lblReportModelInfo";
            this.lblReportModelInfo.Size = new System.Drawing.Size(0, 12);
            this.lblReportModelInfo.TabIndex = 1;
            this.toolTip1.SetToolTip(this.lblReportModelInfo, "为了更好的模拟设备体验，建议勾选");
            // 
            // chkAutoReportModelInfo
            // 
            this.chkAutoReportModelInfo.AutoSize = true;
            this.chkAutoReportModelInfo.Location = new System.Drawing.Point(3, 23);
            this.chkAutoReportModelInfo.Name = "chkAutoReportModelInfo";
            this.chkAutoReportModelInfo.Size = new System.Drawing.Size(120, 16);
            this.chkAutoReportModelInfo.TabIndex = 0;
            this.chkAutoReportModelInfo.Text = "自动上报设备信息";
            this.toolTip1.SetToolTip(this.chkAutoReportModelInfo, "在第一次正常使用模块后，模块会储存设备信息，\r\n在以后使用时，如果在上电几百毫秒内没有上报设\r\n备信息,模块会直接使用已储存过的设备信息，然后\r\n模" +
        "块会按正常流程发信息（发心跳，发查询指令）\r\n\r\n这种情况上位机不能及时（手动）上报设备信息的，\r\n建议勾选上");
            this.chkAutoReportModelInfo.UseVisualStyleBackColor = true;
            // 
            // btnSetDeviceInfo
            // 
            this.btnSetDeviceInfo.Location = new System.Drawing.Point(138, 19);
            this.btnSetDeviceInfo.Name = "btnSetDeviceInfo";
            this.btnSetDeviceInfo.Size = new System.Drawing.Size(100, 23);
            this.btnSetDeviceInfo.TabIndex = 0;
            this.btnSetDeviceInfo.Text = "上报设备信息";
            this.btnSetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnSetDeviceInfo.Click += new System.EventHandler(this.btnSetDeviceInfo_Click);
            // 
            // gbSyncProperties
            // 
            this.gbSyncProperties.Controls.Add(this.panel9);
            this.gbSyncProperties.Location = new System.Drawing.Point(3, 314);
            this.gbSyncProperties.Name = "gbSyncProperties";
            this.gbSyncProperties.Size = new System.Drawing.Size(304, 73);
            this.gbSyncProperties.TabIndex = 1;
            this.gbSyncProperties.TabStop = false;
            this.gbSyncProperties.Text = "上报所有属性";
            // 
            // panel9
            // 
            this.panel9.AutoSize = true;
            this.panel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel9.Controls.Add(this.lblReportAllProperties);
            this.panel9.Controls.Add(this.btnSyncAllProperties);
            this.panel9.Controls.Add(this.chkAutoReportAllProperties);
            this.panel9.Location = new System.Drawing.Point(17, 20);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(241, 45);
            this.panel9.TabIndex = 3;
            // 
            // lblReportAllProperties
            // 
            this.lblReportAllProperties.AutoSize = true;
            this.lblReportAllProperties.ForeColor = System.Drawing.Color.Red;
            this.lblReportAllProperties.Location = new System.Drawing.Point(3, 3);
            this.lblReportAllProperties.Name = "lblReportAllProperties";
            this.lblReportAllProperties.Size = new System.Drawing.Size(0, 12);
            this.lblReportAllProperties.TabIndex = 3;
            // 
            // btnSyncAllProperties
            // 
            this.btnSyncAllProperties.Location = new System.Drawing.Point(138, 19);
            this.btnSyncAllProperties.Name = "btnSyncAllProperties";
            this.btnSyncAllProperties.Size = new System.Drawing.Size(100, 23);
            this.btnSyncAllProperties.TabIndex = 2;
            this.btnSyncAllProperties.Text = "上报所有状态";
            this.btnSyncAllProperties.UseVisualStyleBackColor = true;
            this.btnSyncAllProperties.Click += new System.EventHandler(this.btnSyncAllProperties_Click);
            // 
            // chkAutoReportAllProperties
            // 
            this.chkAutoReportAllProperties.AutoSize = true;
            this.chkAutoReportAllProperties.Location = new System.Drawing.Point(3, 23);
            this.chkAutoReportAllProperties.Name = "chkAutoReportAllProperties";
            this.chkAutoReportAllProperties.Size = new System.Drawing.Size(120, 16);
            this.chkAutoReportAllProperties.TabIndex = 0;
            this.chkAutoReportAllProperties.Text = "自动上报所有状态";
            this.toolTip1.SetToolTip(this.chkAutoReportAllProperties, "为了更好模拟设备体验，\r\n建议勾选上");
            this.chkAutoReportAllProperties.UseVisualStyleBackColor = true;
            // 
            // gbNetCfg
            // 
            this.gbNetCfg.Controls.Add(this.btnNetCfgQuit);
            this.gbNetCfg.Controls.Add(this.btnNetCfg);
            this.gbNetCfg.Location = new System.Drawing.Point(3, 393);
            this.gbNetCfg.Name = "gbNetCfg";
            this.gbNetCfg.Size = new System.Drawing.Size(304, 53);
            this.gbNetCfg.TabIndex = 2;
            this.gbNetCfg.TabStop = false;
            this.gbNetCfg.Text = "配网";
            // 
            // btnNetCfgQuit
            // 
            this.btnNetCfgQuit.Location = new System.Drawing.Point(164, 20);
            this.btnNetCfgQuit.Name = "btnNetCfgQuit";
            this.btnNetCfgQuit.Size = new System.Drawing.Size(75, 23);
            this.btnNetCfgQuit.TabIndex = 1;
            this.btnNetCfgQuit.Text = "退出配网";
            this.btnNetCfgQuit.UseVisualStyleBackColor = true;
            this.btnNetCfgQuit.Click += new System.EventHandler(this.btnNetCfgQuit_Click);
            // 
            // btnNetCfg
            // 
            this.btnNetCfg.Location = new System.Drawing.Point(66, 20);
            this.btnNetCfg.Name = "btnNetCfg";
            this.btnNetCfg.Size = new System.Drawing.Size(75, 23);
            this.btnNetCfg.TabIndex = 0;
            this.btnNetCfg.Text = "开始配网";
            this.btnNetCfg.UseVisualStyleBackColor = true;
            this.btnNetCfg.Click += new System.EventHandler(this.btnNetCfg_Click);
            // 
            // gbDeviceInfo
            // 
            this.gbDeviceInfo.Controls.Add(this.btnDeviceInfo);
            this.gbDeviceInfo.Location = new System.Drawing.Point(12, 12);
            this.gbDeviceInfo.Name = "gbDeviceInfo";
            this.gbDeviceInfo.Size = new System.Drawing.Size(322, 52);
            this.gbDeviceInfo.TabIndex = 0;
            this.gbDeviceInfo.TabStop = false;
            this.gbDeviceInfo.Text = "设备信息";
            // 
            // btnDeviceInfo
            // 
            this.btnDeviceInfo.Location = new System.Drawing.Point(111, 20);
            this.btnDeviceInfo.Name = "btnDeviceInfo";
            this.btnDeviceInfo.Size = new System.Drawing.Size(100, 23);
            this.btnDeviceInfo.TabIndex = 0;
            this.btnDeviceInfo.Text = "设备信息设置";
            this.btnDeviceInfo.UseVisualStyleBackColor = true;
            this.btnDeviceInfo.Click += new System.EventHandler(this.btnDeviceInfo_Click);
            // 
            // gbCom
            // 
            this.gbCom.Controls.Add(this.btnOpenCom);
            this.gbCom.Controls.Add(this.cmbComCheckBit);
            this.gbCom.Controls.Add(this.label5);
            this.gbCom.Controls.Add(this.cmbComStopBit);
            this.gbCom.Controls.Add(this.label4);
            this.gbCom.Controls.Add(this.cmbComDataBit);
            this.gbCom.Controls.Add(this.label3);
            this.gbCom.Controls.Add(this.cmbBaudrate);
            this.gbCom.Controls.Add(this.label2);
            this.gbCom.Controls.Add(this.cmbCom);
            this.gbCom.Controls.Add(this.label1);
            this.gbCom.Location = new System.Drawing.Point(12, 70);
            this.gbCom.Name = "gbCom";
            this.gbCom.Size = new System.Drawing.Size(322, 104);
            this.gbCom.TabIndex = 1;
            this.gbCom.TabStop = false;
            this.gbCom.Text = "串口";
            // 
            // btnOpenCom
            // 
            this.btnOpenCom.Location = new System.Drawing.Point(215, 72);
            this.btnOpenCom.Name = "btnOpenCom";
            this.btnOpenCom.Size = new System.Drawing.Size(89, 23);
            this.btnOpenCom.TabIndex = 10;
            this.btnOpenCom.Text = "打开串口";
            this.btnOpenCom.UseVisualStyleBackColor = true;
            this.btnOpenCom.Click += new System.EventHandler(this.btnOpenCom_Click);
            // 
            // cmbComCheckBit
            // 
            this.cmbComCheckBit.Enabled = false;
            this.cmbComCheckBit.FormattingEnabled = true;
            this.cmbComCheckBit.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd",
            "Mark",
            "Space"});
            this.cmbComCheckBit.Location = new System.Drawing.Point(215, 43);
            this.cmbComCheckBit.Name = "cmbComCheckBit";
            this.cmbComCheckBit.Size = new System.Drawing.Size(89, 20);
            this.cmbComCheckBit.TabIndex = 7;
            this.cmbComCheckBit.Text = "None";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(164, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "检验位：";
            // 
            // cmbComStopBit
            // 
            this.cmbComStopBit.Enabled = false;
            this.cmbComStopBit.FormattingEnabled = true;
            this.cmbComStopBit.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cmbComStopBit.Location = new System.Drawing.Point(69, 69);
            this.cmbComStopBit.Name = "cmbComStopBit";
            this.cmbComStopBit.Size = new System.Drawing.Size(89, 20);
            this.cmbComStopBit.TabIndex = 9;
            this.cmbComStopBit.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "停止位：";
            // 
            // cmbComDataBit
            // 
            this.cmbComDataBit.Enabled = false;
            this.cmbComDataBit.FormattingEnabled = true;
            this.cmbComDataBit.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbComDataBit.Location = new System.Drawing.Point(69, 43);
            this.cmbComDataBit.Name = "cmbComDataBit";
            this.cmbComDataBit.Size = new System.Drawing.Size(89, 20);
            this.cmbComDataBit.TabIndex = 5;
            this.cmbComDataBit.Text = "8";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "数据位：";
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cmbBaudrate.Location = new System.Drawing.Point(215, 17);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(89, 20);
            this.cmbBaudrate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率：";
            // 
            // cmbCom
            // 
            this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(69, 17);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(89, 20);
            this.cmbCom.TabIndex = 1;
            this.cmbCom.DropDown += new System.EventHandler(this.cmbCom_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "串  口：";
            // 
            // gbProperties
            // 
            this.gbProperties.AutoSize = true;
            this.gbProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbProperties.Controls.Add(this.panel2);
            this.gbProperties.Controls.Add(this.pProperties);
            this.gbProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProperties.Location = new System.Drawing.Point(352, 12);
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.Size = new System.Drawing.Size(644, 49);
            this.gbProperties.TabIndex = 1;
            this.gbProperties.TabStop = false;
            this.gbProperties.Text = "设备状态";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkPropertyNeedNotChange);
            this.panel2.Controls.Add(this.btnCDProperty);
            this.panel2.Controls.Add(this.btnSyncProperties);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(638, 29);
            this.panel2.TabIndex = 2;
            // 
            // chkPropertyNeedNotChange
            // 
            this.chkPropertyNeedNotChange.AutoSize = true;
            this.chkPropertyNeedNotChange.Location = new System.Drawing.Point(84, 6);
            this.chkPropertyNeedNotChange.Name = "chkPropertyNeedNotChange";
            this.chkPropertyNeedNotChange.Size = new System.Drawing.Size(108, 16);
            this.chkPropertyNeedNotChange.TabIndex = 11;
            this.chkPropertyNeedNotChange.Text = "模拟状态未改变";
            this.chkPropertyNeedNotChange.UseVisualStyleBackColor = true;
            // 
            // btnCDProperty
            // 
            this.btnCDProperty.Location = new System.Drawing.Point(3, 3);
            this.btnCDProperty.Name = "btnCDProperty";
            this.btnCDProperty.Size = new System.Drawing.Size(75, 23);
            this.btnCDProperty.TabIndex = 10;
            this.btnCDProperty.Text = "生成数据";
            this.btnCDProperty.UseVisualStyleBackColor = true;
            this.btnCDProperty.Click += new System.EventHandler(this.btnCDProperty_Click);
            // 
            // btnSyncProperties
            // 
            this.btnSyncProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSyncProperties.Location = new System.Drawing.Point(542, 3);
            this.btnSyncProperties.Name = "btnSyncProperties";
            this.btnSyncProperties.Size = new System.Drawing.Size(75, 23);
            this.btnSyncProperties.TabIndex = 0;
            this.btnSyncProperties.Text = "上报状态";
            this.btnSyncProperties.UseVisualStyleBackColor = true;
            this.btnSyncProperties.Click += new System.EventHandler(this.btnSyncProperties_Click);
            // 
            // pProperties
            // 
            this.pProperties.AutoSize = true;
            this.pProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.pProperties.Location = new System.Drawing.Point(3, 17);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(638, 0);
            this.pProperties.TabIndex = 0;
            // 
            // gbFault
            // 
            this.gbFault.AutoSize = true;
            this.gbFault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbFault.Controls.Add(this.panel3);
            this.gbFault.Controls.Add(this.pFaults);
            this.gbFault.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFault.Location = new System.Drawing.Point(352, 61);
            this.gbFault.Name = "gbFault";
            this.gbFault.Size = new System.Drawing.Size(644, 49);
            this.gbFault.TabIndex = 2;
            this.gbFault.TabStop = false;
            this.gbFault.Text = "故障码";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCDFault);
            this.panel3.Controls.Add(this.btnFault);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(638, 29);
            this.panel3.TabIndex = 2;
            // 
            // btnCDFault
            // 
            this.btnCDFault.Location = new System.Drawing.Point(3, 3);
            this.btnCDFault.Name = "btnCDFault";
            this.btnCDFault.Size = new System.Drawing.Size(75, 23);
            this.btnCDFault.TabIndex = 11;
            this.btnCDFault.Text = "生成数据";
            this.btnCDFault.UseVisualStyleBackColor = true;
            this.btnCDFault.Click += new System.EventHandler(this.btnCDFault_Click);
            // 
            // btnFault
            // 
            this.btnFault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFault.Location = new System.Drawing.Point(542, 3);
            this.btnFault.Name = "btnFault";
            this.btnFault.Size = new System.Drawing.Size(75, 23);
            this.btnFault.TabIndex = 0;
            this.btnFault.Text = "上报故障";
            this.btnFault.UseVisualStyleBackColor = true;
            this.btnFault.Click += new System.EventHandler(this.btnFault_Click);
            // 
            // pFaults
            // 
            this.pFaults.AutoSize = true;
            this.pFaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pFaults.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFaults.Location = new System.Drawing.Point(3, 17);
            this.pFaults.Name = "pFaults";
            this.pFaults.Size = new System.Drawing.Size(638, 0);
            this.pFaults.TabIndex = 0;
            // 
            // gbLog
            // 
            this.gbLog.Controls.Add(this.txtLog);
            this.gbLog.Controls.Add(this.panel7);
            this.gbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLog.Location = new System.Drawing.Point(352, 110);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(644, 572);
            this.gbLog.TabIndex = 3;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "通讯日志";
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.Black;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.txtLog.Location = new System.Drawing.Point(3, 17);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(638, 514);
            this.txtLog.TabIndex = 0;
            this.txtLog.WordWrap = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnClearLog);
            this.panel7.Controls.Add(this.chkShowHeartbeat);
            this.panel7.Controls.Add(this.btnSaveLog);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 531);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(638, 38);
            this.panel7.TabIndex = 1;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLog.Location = new System.Drawing.Point(535, 6);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(100, 23);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "清除日志";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // chkShowHeartbeat
            // 
            this.chkShowHeartbeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowHeartbeat.AutoSize = true;
            this.chkShowHeartbeat.Location = new System.Drawing.Point(351, 10);
            this.chkShowHeartbeat.Name = "chkShowHeartbeat";
            this.chkShowHeartbeat.Size = new System.Drawing.Size(72, 16);
            this.chkShowHeartbeat.TabIndex = 1;
            this.chkShowHeartbeat.Text = "显示心跳";
            this.chkShowHeartbeat.UseVisualStyleBackColor = true;
            this.chkShowHeartbeat.CheckedChanged += new System.EventHandler(this.chkShowHeartbeat_CheckedChanged);
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLog.Location = new System.Drawing.Point(429, 6);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(100, 23);
            this.btnSaveLog.TabIndex = 0;
            this.btnSaveLog.Text = "保存日志";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(996, 12);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(12, 682);
            this.panel4.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(352, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(656, 12);
            this.panel5.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(352, 682);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(644, 12);
            this.panel6.TabIndex = 11;
            // 
            // gbExt
            // 
            this.gbExt.Controls.Add(this.groupBox2);
            this.gbExt.Controls.Add(this.groupBox8);
            this.gbExt.Controls.Add(this.groupBox1);
            this.gbExt.Location = new System.Drawing.Point(3, 498);
            this.gbExt.Name = "gbExt";
            this.gbExt.Size = new System.Drawing.Size(320, 317);
            this.gbExt.TabIndex = 1;
            this.gbExt.TabStop = false;
            this.gbExt.Text = "扩展命令";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbActsStatus);
            this.groupBox2.Controls.Add(this.btnActsSend);
            this.groupBox2.Controls.Add(this.txtActsLeft);
            this.groupBox2.Controls.Add(this.txtActsID);
            this.groupBox2.Controls.Add(this.txtActsStep);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Location = new System.Drawing.Point(27, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(263, 112);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "云菜谱";
            // 
            // cmbActsStatus
            // 
            this.cmbActsStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActsStatus.FormattingEnabled = true;
            this.cmbActsStatus.Location = new System.Drawing.Point(67, 13);
            this.cmbActsStatus.Name = "cmbActsStatus";
            this.cmbActsStatus.Size = new System.Drawing.Size(110, 20);
            this.cmbActsStatus.TabIndex = 10;
            // 
            // btnActsSend
            // 
            this.btnActsSend.Location = new System.Drawing.Point(183, 20);
            this.btnActsSend.Name = "btnActsSend";
            this.btnActsSend.Size = new System.Drawing.Size(72, 72);
            this.btnActsSend.TabIndex = 9;
            this.btnActsSend.Text = "上报菜谱状态";
            this.btnActsSend.UseVisualStyleBackColor = true;
            this.btnActsSend.Click += new System.EventHandler(this.btnActsSend_Click);
            // 
            // txtActsLeft
            // 
            this.txtActsLeft.Location = new System.Drawing.Point(65, 82);
            this.txtActsLeft.Name = "txtActsLeft";
            this.txtActsLeft.Size = new System.Drawing.Size(112, 21);
            this.txtActsLeft.TabIndex = 7;
            this.txtActsLeft.Text = "0";
            this.txtActsLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // txtActsID
            // 
            this.txtActsID.Location = new System.Drawing.Point(65, 58);
            this.txtActsID.Name = "txtActsID";
            this.txtActsID.Size = new System.Drawing.Size(112, 21);
            this.txtActsID.TabIndex = 5;
            this.txtActsID.Text = "0";
            this.txtActsID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // txtActsStep
            // 
            this.txtActsStep.Location = new System.Drawing.Point(65, 35);
            this.txtActsStep.Name = "txtActsStep";
            this.txtActsStep.Size = new System.Drawing.Size(112, 21);
            this.txtActsStep.TabIndex = 3;
            this.txtActsStep.Text = "0";
            this.txtActsStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 85);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 6;
            this.label20.Text = "剩余时间:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "菜谱ID:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "步骤:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "状态:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtScan);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this.btnScan);
            this.groupBox8.Location = new System.Drawing.Point(27, 145);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(263, 46);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "搜索SSID";
            // 
            // txtScan
            // 
            this.txtScan.Location = new System.Drawing.Point(65, 14);
            this.txtScan.Name = "txtScan";
            this.txtScan.Size = new System.Drawing.Size(112, 21);
            this.txtScan.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "关键字";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(182, 14);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 3;
            this.btnScan.Text = "搜索";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNettime);
            this.groupBox1.Controls.Add(this.btnTest);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Location = new System.Drawing.Point(27, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 110);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnNettime
            // 
            this.btnNettime.Location = new System.Drawing.Point(70, 47);
            this.btnNettime.Name = "btnNettime";
            this.btnNettime.Size = new System.Drawing.Size(122, 21);
            this.btnNettime.TabIndex = 1;
            this.btnNettime.Text = "请求网络时间";
            this.btnNettime.UseVisualStyleBackColor = true;
            this.btnNettime.Click += new System.EventHandler(this.btnNettime_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(70, 74);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(122, 21);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "通信测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(70, 20);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(122, 21);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "恢复出厂设置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1008, 694);
            this.Controls.Add(this.gbLog);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.gbFault);
            this.Controls.Add(this.gbProperties);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(658, 678);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "lanvofen";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pCmd.ResumeLayout(false);
            this.pCmd.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbSetDeviceInfo.ResumeLayout(false);
            this.gbSetDeviceInfo.PerformLayout();
            this.pOtherPlatform.ResumeLayout(false);
            this.pOtherPlatform.PerformLayout();
            this.pModelType.ResumeLayout(false);
            this.pModelType.PerformLayout();
            this.pGome.ResumeLayout(false);
            this.pGome.PerformLayout();
            this.pWechat.ResumeLayout(false);
            this.pWechat.PerformLayout();
            this.pJD.ResumeLayout(false);
            this.pJD.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.gbSyncProperties.ResumeLayout(false);
            this.gbSyncProperties.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.gbNetCfg.ResumeLayout(false);
            this.gbDeviceInfo.ResumeLayout(false);
            this.gbCom.ResumeLayout(false);
            this.gbCom.PerformLayout();
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbFault.ResumeLayout(false);
            this.gbFault.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gbLog.ResumeLayout(false);
            this.gbLog.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.gbExt.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbSetDeviceInfo;
        private System.Windows.Forms.FlowLayoutPanel pOtherPlatform;
        private System.Windows.Forms.Panel pGome;
        private System.Windows.Forms.TextBox txtGOMEModel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtGOMEModelpin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pWechat;
        private System.Windows.Forms.TextBox txtWechatType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pJD;
        private System.Windows.Forms.TextBox txtJDUUID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSetDeviceInfo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtModelpin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.GroupBox gbSyncProperties;
        private System.Windows.Forms.Button btnSyncAllProperties;
        private System.Windows.Forms.GroupBox gbNetCfg;
        private System.Windows.Forms.Button btnNetCfgQuit;
        private System.Windows.Forms.Button btnNetCfg;
        private System.Windows.Forms.GroupBox gbCom;
        private System.Windows.Forms.Button btnOpenCom;
        private System.Windows.Forms.ComboBox cmbComCheckBit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbComStopBit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbComDataBit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbBaudrate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCom;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.GroupBox gbProperties;
        private System.Windows.Forms.Button btnSyncProperties;
        private System.Windows.Forms.FlowLayoutPanel pProperties;
        private System.Windows.Forms.GroupBox gbFault;
        private System.Windows.Forms.Button btnFault;
        private System.Windows.Forms.FlowLayoutPanel pFaults;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnActsSend;
        private System.Windows.Forms.TextBox txtActsLeft;
        private System.Windows.Forms.TextBox txtActsID;
        private System.Windows.Forms.TextBox txtActsStep;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnNettime;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtScan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chkShowHeartbeat;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.Button btnCDProperty;
        private System.Windows.Forms.Button btnCDFault;

        private System.Windows.Forms.GroupBox gbDeviceInfo;
        private System.Windows.Forms.Button btnDeviceInfo;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbActsStatus;

        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.CheckBox chkPropertyNeedNotChange;
        private System.Windows.Forms.Panel pModelType;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CollapsibleGroupBox gbExt;
        private System.Windows.Forms.FlowLayoutPanel pCmd;

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox chkAutoReportModelInfo;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox chkAutoReportAllProperties;
        private System.Windows.Forms.Label lblReportModelInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblReportAllProperties;
        /// <summary>
        /// 生成数据按钮（正常协议下的测试）
        /// </summary>
        private System.Windows.Forms.Button btnCreateData;
    }
}
