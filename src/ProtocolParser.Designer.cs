namespace WiFiModuleProtocolTester
{
    partial class ProtocolParser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtocolParser));
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.pPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pModel = new System.Windows.Forms.Panel();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtModelpin = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pGome = new System.Windows.Forms.Panel();
            this.txtGOMEModel = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGOMEModelpin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pWechat = new System.Windows.Forms.Panel();
            this.txtWechatType = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pJD = new System.Windows.Forms.Panel();
            this.txtJDUUID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pActs = new System.Windows.Forms.Panel();
            this.cmbActsStatus = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtActsStep = new System.Windows.Forms.TextBox();
            this.txtActsID = new System.Windows.Forms.TextBox();
            this.txtActsLeft = new System.Windows.Forms.TextBox();
            this.pSSID = new System.Windows.Forms.Panel();
            this.txtScan = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbMsgType = new System.Windows.Forms.ComboBox();
            this.txtMsgSN = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.CheckBox();
            this.dataParser1 = new WiFiModuleProtocolTester.DataParser();
            this.pPanel.SuspendLayout();
            this.pModel.SuspendLayout();
            this.pGome.SuspendLayout();
            this.pWechat.SuspendLayout();
            this.pJD.SuspendLayout();
            this.pActs.SuspendLayout();
            this.pSSID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsgSN)).BeginInit();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Enabled = false;
            this.txtData.Location = new System.Drawing.Point(12, 215);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(219, 21);
            this.txtData.TabIndex = 1;
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Enabled = false;
            this.btnCreate.Location = new System.Drawing.Point(237, 214);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "解析";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // pPanel
            // 
            this.pPanel.AutoSize = true;
            this.pPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pPanel.Controls.Add(this.pModel);
            this.pPanel.Controls.Add(this.pGome);
            this.pPanel.Controls.Add(this.pWechat);
            this.pPanel.Controls.Add(this.pJD);
            this.pPanel.Controls.Add(this.pActs);
            this.pPanel.Controls.Add(this.pSSID);
            this.pPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pPanel.Location = new System.Drawing.Point(12, 281);
            this.pPanel.Name = "pPanel";
            this.pPanel.Size = new System.Drawing.Size(276, 338);
            this.pPanel.TabIndex = 8;
            // 
            // pModel
            // 
            this.pModel.AutoSize = true;
            this.pModel.Controls.Add(this.txtModel);
            this.pModel.Controls.Add(this.label9);
            this.pModel.Controls.Add(this.txtModelpin);
            this.pModel.Controls.Add(this.label8);
            this.pModel.Controls.Add(this.txtVersion);
            this.pModel.Controls.Add(this.label6);
            this.pModel.Location = new System.Drawing.Point(3, 3);
            this.pModel.Name = "pModel";
            this.pModel.Size = new System.Drawing.Size(270, 73);
            this.pModel.TabIndex = 0;
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(78, 3);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(189, 21);
            this.txtModel.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "智城云型号:";
            // 
            // txtModelpin
            // 
            this.txtModelpin.Location = new System.Drawing.Point(78, 26);
            this.txtModelpin.Name = "txtModelpin";
            this.txtModelpin.ReadOnly = true;
            this.txtModelpin.Size = new System.Drawing.Size(189, 21);
            this.txtModelpin.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "型号PIN:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(78, 49);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(189, 21);
            this.txtVersion.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "固件版本:";
            // 
            // pGome
            // 
            this.pGome.AutoSize = true;
            this.pGome.Controls.Add(this.txtGOMEModel);
            this.pGome.Controls.Add(this.label12);
            this.pGome.Controls.Add(this.txtGOMEModelpin);
            this.pGome.Controls.Add(this.label11);
            this.pGome.Location = new System.Drawing.Point(3, 82);
            this.pGome.Name = "pGome";
            this.pGome.Size = new System.Drawing.Size(270, 51);
            this.pGome.TabIndex = 7;
            // 
            // txtGOMEModel
            // 
            this.txtGOMEModel.Location = new System.Drawing.Point(78, 3);
            this.txtGOMEModel.Name = "txtGOMEModel";
            this.txtGOMEModel.ReadOnly = true;
            this.txtGOMEModel.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModel.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "Gome PIN:";
            // 
            // txtGOMEModelpin
            // 
            this.txtGOMEModelpin.Location = new System.Drawing.Point(78, 27);
            this.txtGOMEModelpin.Name = "txtGOMEModelpin";
            this.txtGOMEModelpin.ReadOnly = true;
            this.txtGOMEModelpin.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModelpin.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "Gome型号:";
            // 
            // pWechat
            // 
            this.pWechat.AutoSize = true;
            this.pWechat.Controls.Add(this.txtWechatType);
            this.pWechat.Controls.Add(this.label13);
            this.pWechat.Location = new System.Drawing.Point(3, 139);
            this.pWechat.Name = "pWechat";
            this.pWechat.Size = new System.Drawing.Size(270, 27);
            this.pWechat.TabIndex = 8;
            // 
            // txtWechatType
            // 
            this.txtWechatType.Location = new System.Drawing.Point(78, 3);
            this.txtWechatType.Name = "txtWechatType";
            this.txtWechatType.ReadOnly = true;
            this.txtWechatType.Size = new System.Drawing.Size(189, 21);
            this.txtWechatType.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "Wechat型号:";
            // 
            // pJD
            // 
            this.pJD.AutoSize = true;
            this.pJD.Controls.Add(this.txtJDUUID);
            this.pJD.Controls.Add(this.label14);
            this.pJD.Location = new System.Drawing.Point(3, 172);
            this.pJD.Name = "pJD";
            this.pJD.Size = new System.Drawing.Size(270, 27);
            this.pJD.TabIndex = 9;
            // 
            // txtJDUUID
            // 
            this.txtJDUUID.Location = new System.Drawing.Point(78, 3);
            this.txtJDUUID.Name = "txtJDUUID";
            this.txtJDUUID.ReadOnly = true;
            this.txtJDUUID.Size = new System.Drawing.Size(189, 21);
            this.txtJDUUID.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "JD UUID:";
            // 
            // pActs
            // 
            this.pActs.AutoSize = true;
            this.pActs.Controls.Add(this.cmbActsStatus);
            this.pActs.Controls.Add(this.label17);
            this.pActs.Controls.Add(this.label18);
            this.pActs.Controls.Add(this.label19);
            this.pActs.Controls.Add(this.label20);
            this.pActs.Controls.Add(this.txtActsStep);
            this.pActs.Controls.Add(this.txtActsID);
            this.pActs.Controls.Add(this.txtActsLeft);
            this.pActs.Location = new System.Drawing.Point(3, 205);
            this.pActs.Name = "pActs";
            this.pActs.Size = new System.Drawing.Size(193, 97);
            this.pActs.TabIndex = 10;
            // 
            // cmbActsStatus
            // 
            this.cmbActsStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActsStatus.FormattingEnabled = true;
            this.cmbActsStatus.Location = new System.Drawing.Point(79, 3);
            this.cmbActsStatus.Name = "cmbActsStatus";
            this.cmbActsStatus.Size = new System.Drawing.Size(110, 20);
            this.cmbActsStatus.TabIndex = 11;
            this.cmbActsStatus.SelectedIndexChanged += new System.EventHandler(this.txtActsStatus_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(37, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "状态:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(37, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "步骤:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(25, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "菜谱ID:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 6;
            this.label20.Text = "剩余时间:";
            // 
            // txtActsStep
            // 
            this.txtActsStep.Location = new System.Drawing.Point(78, 26);
            this.txtActsStep.Name = "txtActsStep";
            this.txtActsStep.Size = new System.Drawing.Size(112, 21);
            this.txtActsStep.TabIndex = 3;
            this.txtActsStep.Text = "0";
            this.txtActsStep.TextChanged += new System.EventHandler(this.txtActsStatus_TextChanged);
            this.txtActsStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // txtActsID
            // 
            this.txtActsID.Location = new System.Drawing.Point(78, 49);
            this.txtActsID.Name = "txtActsID";
            this.txtActsID.Size = new System.Drawing.Size(112, 21);
            this.txtActsID.TabIndex = 5;
            this.txtActsID.Text = "0";
            this.txtActsID.TextChanged += new System.EventHandler(this.txtActsStatus_TextChanged);
            this.txtActsID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // txtActsLeft
            // 
            this.txtActsLeft.Location = new System.Drawing.Point(78, 73);
            this.txtActsLeft.Name = "txtActsLeft";
            this.txtActsLeft.Size = new System.Drawing.Size(112, 21);
            this.txtActsLeft.TabIndex = 7;
            this.txtActsLeft.Text = "0";
            this.txtActsLeft.TextChanged += new System.EventHandler(this.txtActsStatus_TextChanged);
            this.txtActsLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtActsStatus_KeyPress);
            // 
            // pSSID
            // 
            this.pSSID.AutoSize = true;
            this.pSSID.Controls.Add(this.txtScan);
            this.pSSID.Controls.Add(this.label10);
            this.pSSID.Location = new System.Drawing.Point(3, 308);
            this.pSSID.Name = "pSSID";
            this.pSSID.Size = new System.Drawing.Size(193, 27);
            this.pSSID.TabIndex = 11;
            // 
            // txtScan
            // 
            this.txtScan.Location = new System.Drawing.Point(78, 3);
            this.txtScan.Name = "txtScan";
            this.txtScan.Size = new System.Drawing.Size(112, 21);
            this.txtScan.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "SSID关键字";
            // 
            // cmbMsgType
            // 
            this.cmbMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgType.FormattingEnabled = true;
            this.cmbMsgType.Location = new System.Drawing.Point(12, 254);
            this.cmbMsgType.Name = "cmbMsgType";
            this.cmbMsgType.Size = new System.Drawing.Size(104, 20);
            this.cmbMsgType.TabIndex = 4;
            this.cmbMsgType.SelectedIndexChanged += new System.EventHandler(this.cmbMsgType_SelectedIndexChanged);
            // 
            // txtMsgSN
            // 
            this.txtMsgSN.Location = new System.Drawing.Point(122, 254);
            this.txtMsgSN.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtMsgSN.Name = "txtMsgSN";
            this.txtMsgSN.Size = new System.Drawing.Size(64, 21);
            this.txtMsgSN.TabIndex = 6;
            this.txtMsgSN.Visible = false;
            this.txtMsgSN.ValueChanged += new System.EventHandler(this.txtMsgSN_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "命令类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(122, 239);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "消息序列号";
            this.label2.Visible = false;
            // 
            // chk
            // 
            this.chk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(192, 256);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(120, 16);
            this.chk.TabIndex = 7;
            this.chk.Text = "十六进制数据解析";
            this.chk.UseVisualStyleBackColor = false;
            this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // dataParser1
            // 
            this.dataParser1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataParser1.AutoScroll = true;
            this.dataParser1.BackColor = System.Drawing.Color.White;
            this.dataParser1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataParser1.Data = null;
            this.dataParser1.Font = new System.Drawing.Font("宋体", 10F);
            this.dataParser1.Location = new System.Drawing.Point(12, 12);
            this.dataParser1.MinimumSize = new System.Drawing.Size(300, 197);
            this.dataParser1.Name = "dataParser1";
            this.dataParser1.Size = new System.Drawing.Size(300, 197);
            this.dataParser1.TabIndex = 0;
            // 
            // ProtocolParser
            // 
            this.AcceptButton = this.btnCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 634);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMsgSN);
            this.Controls.Add(this.cmbMsgType);
            this.Controls.Add(this.pPanel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.dataParser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(340, 327);
            this.Name = "ProtocolParser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "协议数据分析";
            this.Shown += new System.EventHandler(this.ProtocolParser_Shown);
            this.pPanel.ResumeLayout(false);
            this.pPanel.PerformLayout();
            this.pModel.ResumeLayout(false);
            this.pModel.PerformLayout();
            this.pGome.ResumeLayout(false);
            this.pGome.PerformLayout();
            this.pWechat.ResumeLayout(false);
            this.pWechat.PerformLayout();
            this.pJD.ResumeLayout(false);
            this.pJD.PerformLayout();
            this.pActs.ResumeLayout(false);
            this.pActs.PerformLayout();
            this.pSSID.ResumeLayout(false);
            this.pSSID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsgSN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
