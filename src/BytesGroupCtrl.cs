/*
 * Provides a bordered row for editing one named group: a caption checkbox, a description box, and
 * two boxes for the start and end positions. Description, From and To read and write the boxes'
 * text directly, so the text boxes hold the only copy of each value. IsSelected reports the
 * checkbox, so a caller can pick out which rows to act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public class BytesGroupCtrl : UserControl
    {
        private CheckBox chkSelect;
        private TextBox txtGroupName;
        private TextBox txtFrom;
        private TextBox txtTo;
        /// <summary>
        /// Stays null, because InitializeComponent never assigns it; Dispose checks for null before
        /// using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取或设置组描述
        /// </summary>
        public string Description
        {
            get
            {
                return this.txtGroupName.Text;
            }
            set
            {
                this.txtGroupName.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置组的起始位置
        /// </summary>
        public int From
        {
            get
            {
                // An empty box, or text that is no int, reads as -1.
                return int.TryParse(this.txtFrom.Text, out int from) ? from : -1;
            }
            set
            {
                this.txtFrom.Text = value.ToString();
            }
        }

        /// <summary>
        /// 获取或设置组的结束位置
        /// </summary>
        public int To
        {
            get
            {
                // Typing more digits than an int holds, such as 99999999999, also fails TryParse,
                // so To reads -1 just as an empty box does.
                return int.TryParse(this.txtTo.Text, out int to) ? to : -1;
            }
            set
            {
                this.txtTo.Text = value.ToString();
            }
        }

        /// <summary>
        /// 获取当前组是否被选择
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.chkSelect.Checked;
            }
        }

        /// <summary>
        /// Default from/to of 0 show "0" in the boxes, so From and To return 0 rather than -1
        /// unless the text is cleared.
        /// </summary>
        public BytesGroupCtrl(string desc = "", int from = 0, int to = 0)
        {
            // This must run before the setters below, because they write into the text boxes that
            // it creates.
            this.InitializeComponent();
            this.Description = desc;
            this.From = from;
            this.To = to;
        }

        /// <summary>
        /// This handler is shared by txtFrom and txtTo. It only allows digits and backspace (char
        /// 8).
        /// </summary>
        private void txtFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The designer container is released only on an explicit Dispose, not from the finalizer.
        /// The base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both position boxes are wired to one KeyPress handler. The caption's spacing lines its
        /// words up over the three boxes below, which sit at x 0, 106 and 161.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSelect = new CheckBox();
            this.txtGroupName = new TextBox();
            this.txtFrom = new TextBox();
            this.txtTo = new TextBox();
            this.SuspendLayout();
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new Point(3, 6);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new Size(204, 16);
            this.chkSelect.TabIndex = 3;
            this.chkSelect.Text = "   描述        起始位   截止位";
            this.chkSelect.UseVisualStyleBackColor = true;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new Point(0, 26);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new Size(100, 21);
            this.txtGroupName.TabIndex = 0;
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new Point(106, 26);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new Size(49, 21);
            this.txtFrom.TabIndex = 1;
            this.txtFrom.KeyPress += new KeyPressEventHandler(this.txtFrom_KeyPress);
            // 
            // txtTo
            // 
            this.txtTo.Location = new Point(161, 26);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(49, 21);
            this.txtTo.TabIndex = 2;
            this.txtTo.KeyPress += new KeyPressEventHandler(this.txtFrom_KeyPress);
            // 
            // BytesGroupCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.chkSelect);
            this.Name = "BytesGroupCtrl";
            this.Size = new Size(213, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
