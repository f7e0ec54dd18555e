namespace WiFiModuleProtocolTester
{
    partial class PropertyEnumCtrl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.chkDecription = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cmbValue
            // 
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new System.Drawing.Point(3, 31);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(120, 20);
            this.cmbValue.TabIndex = 0;
            this.cmbValue.DropDown += new System.EventHandler(this.cmbValue_DropDown);
            this.cmbValue.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbValue_Format);
            // 
            // chkDecription
            // 
            this.chkDecription.AutoEllipsis = true;
            this.chkDecription.Location = new System.Drawing.Point(3, 0);
            this.chkDecription.Name = "chkDecription";
            this.chkDecription.Size = new System.Drawing.Size(120, 28);
            this.chkDecription.TabIndex = 1;
            this.chkDecription.UseVisualStyleBackColor = true;
            this.chkDecription.CheckedChanged += new System.EventHandler(this.chkDecription_CheckedChanged);
            this.chkDecription.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkDecription_MouseUp);
            // 
            // PropertyEnumCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkDecription);
            this.Controls.Add(this.cmbValue);
            this.Name = "PropertyEnumCtrl";
            this.Size = new System.Drawing.Size(126, 54);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.CheckBox chkDecription;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
