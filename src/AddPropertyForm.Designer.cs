namespace WiFiModuleProtocolTester
{
    partial class AddPropertyForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label20 = new System.Windows.Forms.Label();
            this.txt7BoolF = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt7BoolT = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt6BoolF = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt6BoolT = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt5BoolF = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt5BoolT = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt4BoolF = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txt4BoolT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt3BoolF = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt3BoolT = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt2BoolF = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt2BoolT = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt1BoolF = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt1BoolT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt0BoolF = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt0BoolT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBoolF = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBoolT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPropertyDesc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTo = new WiFiModuleProtocolTester.NumberTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFrom = new WiFiModuleProtocolTester.NumberTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.cmbPropertyType = new System.Windows.Forms.ComboBox();
            this.pValueDesc = new System.Windows.Forms.FlowLayoutPanel();
            this.pEnum = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEnumImport = new System.Windows.Forms.Button();
            this.btnDelValue = new System.Windows.Forms.Button();
            this.btnAddValue = new System.Windows.Forms.Button();
            this.pRange = new System.Windows.Forms.Panel();
            this.pPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pBytesGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.pGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbBytesCount = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelGroup = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.pBool = new System.Windows.Forms.Panel();
            this.pBit = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pDesc = new System.Windows.Forms.Panel();
            this.pEnum.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pRange.SuspendLayout();
            this.pPanel.SuspendLayout();
            this.pBytesGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pBool.SuspendLayout();
            this.pBit.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pDesc.SuspendLayout();
            this.SuspendLayout();
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(147, 196);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 30;
            this.label20.Text = "关值描述";
            // 
            // txt7BoolF
            // 
            this.txt7BoolF.Location = new System.Drawing.Point(206, 192);
            this.txt7BoolF.Name = "txt7BoolF";
            this.txt7BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt7BoolF.TabIndex = 31;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 12);
            this.label21.TabIndex = 28;
            this.label21.Text = "Bit7:开值描述";
            // 
            // txt7BoolT
            // 
            this.txt7BoolT.Location = new System.Drawing.Point(94, 192);
            this.txt7BoolT.Name = "txt7BoolT";
            this.txt7BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt7BoolT.TabIndex = 29;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(147, 169);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 26;
            this.label22.Text = "关值描述";
            // 
            // txt6BoolF
            // 
            this.txt6BoolF.Location = new System.Drawing.Point(206, 165);
            this.txt6BoolF.Name = "txt6BoolF";
            this.txt6BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt6BoolF.TabIndex = 27;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 169);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 12);
            this.label23.TabIndex = 24;
            this.label23.Text = "Bit6:开值描述";
            // 
            // txt6BoolT
            // 
            this.txt6BoolT.Location = new System.Drawing.Point(94, 165);
            this.txt6BoolT.Name = "txt6BoolT";
            this.txt6BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt6BoolT.TabIndex = 25;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(147, 142);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 22;
            this.label24.Text = "关值描述";
            // 
            // txt5BoolF
            // 
            this.txt5BoolF.Location = new System.Drawing.Point(206, 138);
            this.txt5BoolF.Name = "txt5BoolF";
            this.txt5BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt5BoolF.TabIndex = 23;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 142);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(83, 12);
            this.label25.TabIndex = 20;
            this.label25.Text = "Bit5:开值描述";
            // 
            // txt5BoolT
            // 
            this.txt5BoolT.Location = new System.Drawing.Point(94, 138);
            this.txt5BoolT.Name = "txt5BoolT";
            this.txt5BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt5BoolT.TabIndex = 21;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(147, 115);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 18;
            this.label26.Text = "关值描述";
            // 
            // txt4BoolF
            // 
            this.txt4BoolF.Location = new System.Drawing.Point(206, 111);
            this.txt4BoolF.Name = "txt4BoolF";
            this.txt4BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt4BoolF.TabIndex = 19;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 115);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "Bit4:开值描述";
            // 
            // txt4BoolT
            // 
            this.txt4BoolT.Location = new System.Drawing.Point(94, 111);
            this.txt4BoolT.Name = "txt4BoolT";
            this.txt4BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt4BoolT.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(147, 88);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 14;
            this.label16.Text = "关值描述";
            // 
            // txt3BoolF
            // 
            this.txt3BoolF.Location = new System.Drawing.Point(206, 84);
            this.txt3BoolF.Name = "txt3BoolF";
            this.txt3BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt3BoolF.TabIndex = 15;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 12);
            this.label17.TabIndex = 12;
            this.label17.Text = "Bit3:开值描述";
            // 
            // txt3BoolT
            // 
            this.txt3BoolT.Location = new System.Drawing.Point(94, 84);
            this.txt3BoolT.Name = "txt3BoolT";
            this.txt3BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt3BoolT.TabIndex = 13;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(147, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "关值描述";
            // 
            // txt2BoolF
            // 
            this.txt2BoolF.Location = new System.Drawing.Point(206, 57);
            this.txt2BoolF.Name = "txt2BoolF";
            this.txt2BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt2BoolF.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 12);
            this.label19.TabIndex = 8;
            this.label19.Text = "Bit2:开值描述";
            // 
            // txt2BoolT
            // 
            this.txt2BoolT.Location = new System.Drawing.Point(94, 57);
            this.txt2BoolT.Name = "txt2BoolT";
            this.txt2BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt2BoolT.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(147, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "关值描述";
            // 
            // txt1BoolF
            // 
            this.txt1BoolF.Location = new System.Drawing.Point(206, 30);
            this.txt1BoolF.Name = "txt1BoolF";
            this.txt1BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt1BoolF.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "Bit1:开值描述";
            // 
            // txt1BoolT
            // 
            this.txt1BoolT.Location = new System.Drawing.Point(94, 30);
            this.txt1BoolT.Name = "txt1BoolT";
            this.txt1BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt1BoolT.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(147, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "关值描述";
            // 
            // txt0BoolF
            // 
            this.txt0BoolF.Location = new System.Drawing.Point(206, 3);
            this.txt0BoolF.Name = "txt0BoolF";
            this.txt0BoolF.Size = new System.Drawing.Size(47, 21);
            this.txt0BoolF.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "Bit0:开值描述";
            // 
            // txt0BoolT
            // 
            this.txt0BoolT.Location = new System.Drawing.Point(94, 3);
            this.txt0BoolT.Name = "txt0BoolT";
            this.txt0BoolT.Size = new System.Drawing.Size(47, 21);
            this.txt0BoolT.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(115, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "关值描述";
            // 
            // txtBoolF
            // 
            this.txtBoolF.Location = new System.Drawing.Point(174, 3);
            this.txtBoolF.Name = "txtBoolF";
            this.txtBoolF.Size = new System.Drawing.Size(47, 21);
            this.txtBoolF.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "开值描述";
            // 
            // txtBoolT
            // 
            this.txtBoolT.Location = new System.Drawing.Point(62, 3);
            this.txtBoolT.Name = "txtBoolT";
            this.txtBoolT.Size = new System.Drawing.Size(47, 21);
            this.txtBoolT.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "属性描述";
            // 
            // txtPropertyDesc
            // 
            this.txtPropertyDesc.Location = new System.Drawing.Point(62, 3);
            this.txtPropertyDesc.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPropertyDesc.Name = "txtPropertyDesc";
            this.txtPropertyDesc.Size = new System.Drawing.Size(100, 21);
            this.txtPropertyDesc.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(155, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "单位";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(190, 3);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(47, 21);
            this.txtUnit.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(79, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "到";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(102, 2);
            this.txtTo.Name = "txtTo";
            this.txtTo.Signed = true;
            this.txtTo.Size = new System.Drawing.Size(47, 21);
            this.txtTo.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "从";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(26, 3);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Signed = true;
            this.txtFrom.Size = new System.Drawing.Size(47, 21);
            this.txtFrom.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "值类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "属性ID";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(59, 16);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(59, 21);
            this.txtID.TabIndex = 1;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPropertyType.FormattingEnabled = true;
            this.cmbPropertyType.Location = new System.Drawing.Point(59, 43);
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.Size = new System.Drawing.Size(90, 20);
            this.cmbPropertyType.TabIndex = 4;
            this.cmbPropertyType.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyType_SelectedIndexChanged);
            // 
            // pValueDesc
            // 
            this.pValueDesc.AutoSize = true;
            this.pValueDesc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pValueDesc.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pValueDesc.Location = new System.Drawing.Point(3, 3);
            this.pValueDesc.Name = "pValueDesc";
            this.pValueDesc.Size = new System.Drawing.Size(0, 0);
            this.pValueDesc.TabIndex = 0;
            // 
            // pEnum
            // 
            this.pEnum.AutoSize = true;
            this.pEnum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pEnum.Controls.Add(this.pValueDesc);
            this.pEnum.Controls.Add(this.panel1);
            this.pEnum.Dock = System.Windows.Forms.DockStyle.Right;
            this.pEnum.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pEnum.Location = new System.Drawing.Point(37, 36);
            this.pEnum.Name = "pEnum";
            this.pEnum.Size = new System.Drawing.Size(222, 41);
            this.pEnum.TabIndex = 1;
            this.pEnum.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.btnEnumImport);
            this.panel1.Controls.Add(this.btnDelValue);
            this.panel1.Controls.Add(this.btnAddValue);
            this.panel1.Location = new System.Drawing.Point(3, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 29);
            this.panel1.TabIndex = 2;
            // 
            // btnEnumImport
            // 
            this.btnEnumImport.Location = new System.Drawing.Point(3, 3);
            this.btnEnumImport.Name = "btnEnumImport";
            this.btnEnumImport.Size = new System.Drawing.Size(66, 23);
            this.btnEnumImport.TabIndex = 4;
            this.btnEnumImport.Text = "导入";
            this.btnEnumImport.UseVisualStyleBackColor = true;
            this.btnEnumImport.Click += new System.EventHandler(this.btnEnumImport_Click);
            // 
            // btnDelValue
            // 
            this.btnDelValue.Location = new System.Drawing.Point(147, 3);
            this.btnDelValue.Name = "btnDelValue";
            this.btnDelValue.Size = new System.Drawing.Size(66, 23);
            this.btnDelValue.TabIndex = 3;
            this.btnDelValue.Text = "删除值";
            this.btnDelValue.UseVisualStyleBackColor = true;
            this.btnDelValue.Click += new System.EventHandler(this.btnDelValue_Click);
            // 
            // btnAddValue
            // 
            this.btnAddValue.Location = new System.Drawing.Point(75, 3);
            this.btnAddValue.Name = "btnAddValue";
            this.btnAddValue.Size = new System.Drawing.Size(66, 23);
            this.btnAddValue.TabIndex = 2;
            this.btnAddValue.Text = "添加值";
            this.btnAddValue.UseVisualStyleBackColor = true;
            this.btnAddValue.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // pRange
            // 
            this.pRange.AutoSize = true;
            this.pRange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pRange.Controls.Add(this.txtFrom);
            this.pRange.Controls.Add(this.label4);
            this.pRange.Controls.Add(this.txtTo);
            this.pRange.Controls.Add(this.label5);
            this.pRange.Controls.Add(this.txtUnit);
            this.pRange.Controls.Add(this.label6);
            this.pRange.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRange.Location = new System.Drawing.Point(19, 3);
            this.pRange.Name = "pRange";
            this.pRange.Size = new System.Drawing.Size(240, 27);
            this.pRange.TabIndex = 0;
            // 
            // pPanel
            // 
            this.pPanel.AutoScroll = true;
            this.pPanel.AutoSize = true;
            this.pPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pPanel.Controls.Add(this.pRange);
            this.pPanel.Controls.Add(this.pEnum);
            this.pPanel.Controls.Add(this.pBytesGroup);
            this.pPanel.Controls.Add(this.pBool);
            this.pPanel.Controls.Add(this.pBit);
            this.pPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pPanel.Location = new System.Drawing.Point(32, 70);
            this.pPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.pPanel.MinimumSize = new System.Drawing.Size(262, 0);
            this.pPanel.Name = "pPanel";
            this.pPanel.Size = new System.Drawing.Size(262, 382);
            this.pPanel.TabIndex = 5;
            // 
            // pBytesGroup
            // 
            this.pBytesGroup.AutoSize = true;
            this.pBytesGroup.Controls.Add(this.pGroup);
            this.pBytesGroup.Controls.Add(this.panel2);
            this.pBytesGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBytesGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pBytesGroup.Location = new System.Drawing.Point(7, 83);
            this.pBytesGroup.Name = "pBytesGroup";
            this.pBytesGroup.Size = new System.Drawing.Size(252, 41);
            this.pBytesGroup.TabIndex = 2;
            this.pBytesGroup.Visible = false;
            // 
            // pGroup
            // 
            this.pGroup.AutoSize = true;
            this.pGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pGroup.Location = new System.Drawing.Point(3, 3);
            this.pGroup.Name = "pGroup";
            this.pGroup.Size = new System.Drawing.Size(0, 0);
            this.pGroup.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbBytesCount);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnDelGroup);
            this.panel2.Controls.Add(this.btnAddGroup);
            this.panel2.Location = new System.Drawing.Point(3, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 29);
            this.panel2.TabIndex = 1;
            // 
            // cmbBytesCount
            // 
            this.cmbBytesCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBytesCount.FormattingEnabled = true;
            this.cmbBytesCount.Location = new System.Drawing.Point(47, 5);
            this.cmbBytesCount.Name = "cmbBytesCount";
            this.cmbBytesCount.Size = new System.Drawing.Size(34, 20);
            this.cmbBytesCount.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "字节数";
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.Location = new System.Drawing.Point(168, 3);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(75, 23);
            this.btnDelGroup.TabIndex = 3;
            this.btnDelGroup.Text = "删除分组";
            this.btnDelGroup.UseVisualStyleBackColor = true;
            this.btnDelGroup.Click += new System.EventHandler(this.btnDelGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(87, 3);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "添加分组";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // pBool
            // 
            this.pBool.AutoSize = true;
            this.pBool.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pBool.Controls.Add(this.txtBoolT);
            this.pBool.Controls.Add(this.label10);
            this.pBool.Controls.Add(this.txtBoolF);
            this.pBool.Controls.Add(this.label11);
            this.pBool.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBool.Location = new System.Drawing.Point(35, 130);
            this.pBool.Name = "pBool";
            this.pBool.Size = new System.Drawing.Size(224, 27);
            this.pBool.TabIndex = 3;
            this.pBool.Visible = false;
            // 
            // pBit
            // 
            this.pBit.AutoSize = true;
            this.pBit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pBit.Controls.Add(this.label13);
            this.pBit.Controls.Add(this.txt0BoolT);
            this.pBit.Controls.Add(this.label20);
            this.pBit.Controls.Add(this.txt0BoolF);
            this.pBit.Controls.Add(this.txt7BoolF);
            this.pBit.Controls.Add(this.label12);
            this.pBit.Controls.Add(this.label21);
            this.pBit.Controls.Add(this.txt1BoolT);
            this.pBit.Controls.Add(this.txt7BoolT);
            this.pBit.Controls.Add(this.label15);
            this.pBit.Controls.Add(this.label22);
            this.pBit.Controls.Add(this.txt1BoolF);
            this.pBit.Controls.Add(this.txt6BoolF);
            this.pBit.Controls.Add(this.label14);
            this.pBit.Controls.Add(this.label23);
            this.pBit.Controls.Add(this.txt2BoolT);
            this.pBit.Controls.Add(this.txt6BoolT);
            this.pBit.Controls.Add(this.label19);
            this.pBit.Controls.Add(this.label24);
            this.pBit.Controls.Add(this.txt2BoolF);
            this.pBit.Controls.Add(this.txt5BoolF);
            this.pBit.Controls.Add(this.label18);
            this.pBit.Controls.Add(this.label25);
            this.pBit.Controls.Add(this.txt3BoolT);
            this.pBit.Controls.Add(this.txt5BoolT);
            this.pBit.Controls.Add(this.label17);
            this.pBit.Controls.Add(this.label26);
            this.pBit.Controls.Add(this.txt3BoolF);
            this.pBit.Controls.Add(this.txt4BoolF);
            this.pBit.Controls.Add(this.label16);
            this.pBit.Controls.Add(this.label27);
            this.pBit.Controls.Add(this.txt4BoolT);
            this.pBit.Location = new System.Drawing.Point(3, 163);
            this.pBit.Name = "pBit";
            this.pBit.Size = new System.Drawing.Size(256, 216);
            this.pBit.TabIndex = 4;
            this.pBit.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoSize = false;
            this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel4.Controls.Add(this.btnOK);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 500);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(320, 29);
            this.panel4.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(152, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pDesc
            // 
            this.pDesc.AutoSize = true;
            this.pDesc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pDesc.Controls.Add(this.label9);
            this.pDesc.Controls.Add(this.txtPropertyDesc);
            this.pDesc.Location = new System.Drawing.Point(124, 13);
            this.pDesc.Name = "pDesc";
            this.pDesc.Size = new System.Drawing.Size(177, 27);
            this.pDesc.TabIndex = 2;
            // 
            // AddPropertyForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 529);
            this.Controls.Add(this.pDesc);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pPanel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.cmbPropertyType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPropertyForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加属性";
            this.pEnum.ResumeLayout(false);
            this.pEnum.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pRange.ResumeLayout(false);
            this.pRange.PerformLayout();
            this.pPanel.ResumeLayout(false);
            this.pPanel.PerformLayout();
            this.pBytesGroup.ResumeLayout(false);
            this.pBytesGroup.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pBool.ResumeLayout(false);
            this.pBool.PerformLayout();
            this.pBit.ResumeLayout(false);
            this.pBit.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pDesc.ResumeLayout(false);
            this.pDesc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt7BoolF;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt7BoolT;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt6BoolF;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt6BoolT;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt5BoolF;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt5BoolT;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt4BoolF;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt4BoolT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt3BoolF;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt3BoolT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt2BoolF;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt2BoolT;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt1BoolF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt1BoolT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt0BoolF;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt0BoolT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBoolF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBoolT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPropertyDesc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label5;
        private NumberTextBox txtTo;
        private System.Windows.Forms.Label label4;
        private NumberTextBox txtFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.ComboBox cmbPropertyType;
        private System.Windows.Forms.FlowLayoutPanel pValueDesc;
        private System.Windows.Forms.FlowLayoutPanel pEnum;
        private System.Windows.Forms.Panel pRange;
        private System.Windows.Forms.FlowLayoutPanel pPanel;
        private System.Windows.Forms.Panel pBool;
        private System.Windows.Forms.Panel pBit;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDelValue;
        private System.Windows.Forms.Button btnAddValue;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDelGroup;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.FlowLayoutPanel pBytesGroup;
        private System.Windows.Forms.FlowLayoutPanel pGroup;
        private System.Windows.Forms.ComboBox cmbBytesCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pDesc;
        private System.Windows.Forms.Button btnEnumImport;
    }
}
