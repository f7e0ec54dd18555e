namespace WiFiModuleProtocolTester
{
    partial class PropertyStringCtrl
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
            this.txtValue = new System.Windows.Forms.TextBox();
            this.chkDecription = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(3, 31);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(120, 21);
            this.txtValue.TabIndex = 0;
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
            // PropertyStringCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkDecription);
            this.Controls.Add(this.txtValue);
            this.Name = "PropertyStringCtrl";
            this.Size = new System.Drawing.Size(126, 55);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.CheckBox chkDecription;
    }
}
