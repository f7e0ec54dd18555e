namespace WiFiModuleProtocolTester
{
    partial class PropertyRangeCtrl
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
            this.txtValue = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.chkDecription = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(91, 21);
            this.txtValue.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtValue);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Location = new System.Drawing.Point(3, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 21);
            this.panel1.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUnit.Location = new System.Drawing.Point(91, 0);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(3);
            this.lblUnit.MinimumSize = new System.Drawing.Size(0, 21);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 21);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "单位";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // PropertyRangeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkDecription);
            this.Controls.Add(this.panel1);
            this.Name = "PropertyRangeCtrl";
            this.Size = new System.Drawing.Size(126, 55);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown txtValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.CheckBox chkDecription;
    }
}
