namespace WiFiModuleProtocolTester
{
    partial class DeviceConfigForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceConfigForm));
            this.label6 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtModelPin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.gbFault = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddFault = new System.Windows.Forms.Button();
            this.btnDeleteFault = new System.Windows.Forms.Button();
            this.pFaults = new System.Windows.Forms.FlowLayoutPanel();
            this.gbProperty = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddProperty = new System.Windows.Forms.Button();
            this.btnDeleteProperty = new System.Windows.Forms.Button();
            this.pProperties = new System.Windows.Forms.FlowLayoutPanel();
            this.txtGOMEModel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtGOMEModelpin = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtJDUUID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtWechatType = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pDevice = new System.Windows.Forms.Panel();
            this.pGome = new System.Windows.Forms.Panel();
            this.pWechat = new System.Windows.Forms.Panel();
            this.pJD = new System.Windows.Forms.Panel();
            this.cmbPlatform = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbPlatform = new System.Windows.Forms.GroupBox();
            this.gbFault.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbProperty.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pDevice.SuspendLayout();
            this.pGome.SuspendLayout();
            this.pWechat.SuspendLayout();
            this.pJD.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbPlatform.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "固件版本:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(74, 49);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(189, 21);
            this.txtVersion.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "型号PIN:";
            // 
            // txtModelPin
            // 
            this.txtModelPin.Location = new System.Drawing.Point(74, 26);
            this.txtModelPin.Name = "txtModelPin";
            this.txtModelPin.Size = new System.Drawing.Size(189, 21);
            this.txtModelPin.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "智城云型号:";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(74, 3);
            this.txtModel.MaxLength = 12;
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(189, 21);
            this.txtModel.TabIndex = 1;
            // 
            // gbFault
            // 
            this.gbFault.AutoSize = true;
            this.gbFault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbFault.Controls.Add(this.panel4);
            this.gbFault.Controls.Add(this.pFaults);
            this.gbFault.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFault.Location = new System.Drawing.Point(0, 0);
            this.gbFault.Name = "gbFault";
            this.gbFault.Size = new System.Drawing.Size(611, 49);
            this.gbFault.TabIndex = 0;
            this.gbFault.TabStop = false;
            this.gbFault.Text = "故障码";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAddFault);
            this.panel4.Controls.Add(this.btnDeleteFault);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(605, 29);
            this.panel4.TabIndex = 0;
            // 
            // btnAddFault
            // 
            this.btnAddFault.Location = new System.Drawing.Point(3, 3);
            this.btnAddFault.Name = "btnAddFault";
            this.btnAddFault.Size = new System.Drawing.Size(75, 23);
            this.btnAddFault.TabIndex = 0;
            this.btnAddFault.Text = "添加";
            this.btnAddFault.UseVisualStyleBackColor = true;
            this.btnAddFault.Click += new System.EventHandler(this.btnAddFault_Click);
            // 
            // btnDeleteFault
            // 
            this.btnDeleteFault.Location = new System.Drawing.Point(84, 3);
            this.btnDeleteFault.Name = "btnDeleteFault";
            this.btnDeleteFault.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteFault.TabIndex = 1;
            this.btnDeleteFault.Text = "删除";
            this.btnDeleteFault.UseVisualStyleBackColor = true;
            this.btnDeleteFault.Click += new System.EventHandler(this.btnDeleteFault_Click);
            // 
            // pFaults
            // 
            this.pFaults.AutoSize = true;
            this.pFaults.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFaults.Location = new System.Drawing.Point(3, 17);
            this.pFaults.Name = "pFaults";
            this.pFaults.Size = new System.Drawing.Size(605, 0);
            this.pFaults.TabIndex = 0;
            // 
            // gbProperty
            // 
            this.gbProperty.AutoSize = true;
            this.gbProperty.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbProperty.Controls.Add(this.panel1);
            this.gbProperty.Controls.Add(this.pProperties);
            this.gbProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProperty.Location = new System.Drawing.Point(0, 49);
            this.gbProperty.Name = "gbProperty";
            this.gbProperty.Size = new System.Drawing.Size(611, 49);
            this.gbProperty.TabIndex = 1;
            this.gbProperty.TabStop = false;
            this.gbProperty.Text = "属性列表";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAddProperty);
            this.panel1.Controls.Add(this.btnDeleteProperty);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(605, 29);
            this.panel1.TabIndex = 0;
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.Location = new System.Drawing.Point(7, 3);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new System.Drawing.Size(75, 23);
            this.btnAddProperty.TabIndex = 0;
            this.btnAddProperty.Text = "添加";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new System.EventHandler(this.btnAddProperty_Click);
            // 
            // btnDeleteProperty
            // 
            this.btnDeleteProperty.Location = new System.Drawing.Point(85, 3);
            this.btnDeleteProperty.Name = "btnDeleteProperty";
            this.btnDeleteProperty.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteProperty.TabIndex = 1;
            this.btnDeleteProperty.Text = "删除";
            this.btnDeleteProperty.UseVisualStyleBackColor = true;
            this.btnDeleteProperty.Click += new System.EventHandler(this.btnDeleteProperty_Click);
            // 
            // pProperties
            // 
            this.pProperties.AutoSize = true;
            this.pProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.pProperties.Location = new System.Drawing.Point(3, 17);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(605, 0);
            this.pProperties.TabIndex = 0;
            // 
            // txtGOMEModel
            // 
            this.txtGOMEModel.Location = new System.Drawing.Point(74, 3);
            this.txtGOMEModel.Name = "txtGOMEModel";
            this.txtGOMEModel.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModel.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "Gome型号:";
            // 
            // txtGOMEModelpin
            // 
            this.txtGOMEModelpin.Location = new System.Drawing.Point(74, 27);
            this.txtGOMEModelpin.Name = "txtGOMEModelpin";
            this.txtGOMEModelpin.Size = new System.Drawing.Size(189, 21);
            this.txtGOMEModelpin.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "Gome PIN:";
            // 
            // txtJDUUID
            // 
            this.txtJDUUID.Location = new System.Drawing.Point(74, 3);
            this.txtJDUUID.Name = "txtJDUUID";
            this.txtJDUUID.Size = new System.Drawing.Size(189, 21);
            this.txtJDUUID.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "JD UUID:";
            // 
            // txtWechatType
            // 
            this.txtWechatType.Location = new System.Drawing.Point(74, 3);
            this.txtWechatType.Name = "txtWechatType";
            this.txtWechatType.Size = new System.Drawing.Size(189, 21);
            this.txtWechatType.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "Wechat型号:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.pDevice);
            this.flowLayoutPanel1.Controls.Add(this.pGome);
            this.flowLayoutPanel1.Controls.Add(this.pWechat);
            this.flowLayoutPanel1.Controls.Add(this.pJD);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1088, 79);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pDevice
            // 
            this.pDevice.AutoSize = true;
            this.pDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pDevice.Controls.Add(this.label6);
            this.pDevice.Controls.Add(this.txtModel);
            this.pDevice.Controls.Add(this.txtVersion);
            this.pDevice.Controls.Add(this.label9);
            this.pDevice.Controls.Add(this.label8);
            this.pDevice.Controls.Add(this.txtModelPin);
            this.pDevice.Location = new System.Drawing.Point(3, 3);
            this.pDevice.Name = "pDevice";
            this.pDevice.Size = new System.Drawing.Size(266, 73);
            this.pDevice.TabIndex = 4;
            this.pDevice.Visible = false;
            // 
            // pGome
            // 
            this.pGome.AutoSize = true;
            this.pGome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pGome.Controls.Add(this.txtGOMEModel);
            this.pGome.Controls.Add(this.label11);
            this.pGome.Controls.Add(this.label12);
            this.pGome.Controls.Add(this.txtGOMEModelpin);
            this.pGome.Location = new System.Drawing.Point(275, 3);
            this.pGome.Name = "pGome";
            this.pGome.Size = new System.Drawing.Size(266, 51);
            this.pGome.TabIndex = 5;
            this.pGome.Visible = false;
            // 
            // pWechat
            // 
            this.pWechat.AutoSize = true;
            this.pWechat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pWechat.Controls.Add(this.txtWechatType);
            this.pWechat.Controls.Add(this.label13);
            this.pWechat.Location = new System.Drawing.Point(547, 3);
            this.pWechat.Name = "pWechat";
            this.pWechat.Size = new System.Drawing.Size(266, 27);
            this.pWechat.TabIndex = 6;
            this.pWechat.Visible = false;
            // 
            // pJD
            // 
            this.pJD.AutoSize = true;
            this.pJD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pJD.Controls.Add(this.txtJDUUID);
            this.pJD.Controls.Add(this.label14);
            this.pJD.Location = new System.Drawing.Point(819, 3);
            this.pJD.Name = "pJD";
            this.pJD.Size = new System.Drawing.Size(266, 27);
            this.pJD.TabIndex = 7;
            this.pJD.Visible = false;
            // 
            // cmbPlatform
            // 
            this.cmbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlatform.FormattingEnabled = true;
            this.cmbPlatform.Items.AddRange(new object[] {
            "lanrirel",
            "Gome",
            "Wechat",
            "JD"});
            this.cmbPlatform.Location = new System.Drawing.Point(101, 7);
            this.cmbPlatform.Name = "cmbPlatform";
            this.cmbPlatform.Size = new System.Drawing.Size(85, 20);
            this.cmbPlatform.TabIndex = 1;
            this.cmbPlatform.SelectedIndexChanged += new System.EventHandler(this.cmbPlatform_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbProperty);
            this.panel2.Controls.Add(this.gbFault);
            this.panel2.Location = new System.Drawing.Point(12, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 307);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnExport);
            this.panel3.Controls.Add(this.btnImport);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 438);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(635, 37);
            this.panel3.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(224, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "新建(&N)";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(386, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出(&O)";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(305, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(548, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(467, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbPlatform
            // 
            this.gbPlatform.Controls.Add(this.flowLayoutPanel1);
            this.gbPlatform.Location = new System.Drawing.Point(12, 12);
            this.gbPlatform.Name = "gbPlatform";
            this.gbPlatform.Size = new System.Drawing.Size(300, 107);
            this.gbPlatform.TabIndex = 2;
            this.gbPlatform.TabStop = false;
            this.gbPlatform.Text = "平台选择";
            // 
            // DeviceConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(635, 475);
            this.Controls.Add(this.cmbPlatform);
            this.Controls.Add(this.gbPlatform);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(651, 513);
            this.Name = "DeviceConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备信息配置";
            this.gbFault.ResumeLayout(false);
            this.gbFault.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.gbProperty.ResumeLayout(false);
            this.gbProperty.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pDevice.ResumeLayout(false);
            this.pDevice.PerformLayout();
            this.pGome.ResumeLayout(false);
            this.pGome.PerformLayout();
            this.pWechat.ResumeLayout(false);
            this.pWechat.PerformLayout();
            this.pJD.ResumeLayout(false);
            this.pJD.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gbPlatform.ResumeLayout(false);
            this.gbPlatform.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtModelPin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.GroupBox gbFault;
        private System.Windows.Forms.GroupBox gbProperty;
        private System.Windows.Forms.TextBox txtGOMEModel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtGOMEModelpin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtJDUUID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtWechatType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel pProperties;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAddProperty;
        private System.Windows.Forms.Button btnDeleteProperty;
        private System.Windows.Forms.FlowLayoutPanel pFaults;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAddFault;
        private System.Windows.Forms.Button btnDeleteFault;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ComboBox cmbPlatform;
        private System.Windows.Forms.Panel pDevice;
        private System.Windows.Forms.Panel pGome;
        private System.Windows.Forms.Panel pWechat;
        private System.Windows.Forms.Panel pJD;
        private System.Windows.Forms.GroupBox gbPlatform;
    }
}
