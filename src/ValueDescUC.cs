/*
 * Provides one editable row of a numeric value and its description, used for enumeration values
 * and fault codes. The checkbox marks the row for actions such as deletion. Value and Description
 * map straight onto the two text boxes. The constructor builds the child controls before it sets
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 值 + 描述 的编辑行（枚举值、故障码）
    /// </summary>
    public class ValueDescUC : UserControl, IFaultControl
    {
        private CheckBox chkSelect;
        private TextBox txtValue;
        private TextBox txtDesc;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取或设置值
        /// </summary>
        public int Value
        {
            get
            {
                // An empty box reads as -1, as in BytesGroupCtrl.
                return this.txtValue.Text == "" ? -1 : int.Parse(this.txtValue.Text);
            }
            set
            {
                this.txtValue.Text = value.ToString();
            }
        }

        /// <summary>
        /// 获取或设置描述
        /// </summary>
        public string Description
        {
            get
            {
                return this.txtDesc.Text;
            }
            set
            {
                this.txtDesc.Text = value;
            }
        }

        /// <summary>
        /// 获取当前行是否被选择
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.chkSelect.Checked;
            }
        }

        public ValueDescUC(int value = 0, string desc = "")
        {
            this.InitializeComponent();
            this.Value = value;
            this.Description = desc;
        }

        /// <summary>
        /// Only digits and backspace are accepted, so a negative value cannot be typed, though the
        /// Value setter can still display one.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// As in BytesGroupCtrl, the designer container is released only on an explicit Dispose,
        /// and the base call disposes the child controls.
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
        /// The tab order starts in the description box, then moves to the value and then to the
        /// checkbox. The row's height of 27 fits the 21 px text boxes placed at y 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSelect = new CheckBox();
            this.txtValue = new TextBox();
            this.txtDesc = new TextBox();
            this.SuspendLayout();
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new Point(3, 6);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new Size(15, 14);
            this.chkSelect.TabIndex = 2;
            this.chkSelect.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(24, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(49, 21);
            this.txtValue.TabIndex = 1;
            this.txtValue.KeyPress += new KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new Point(79, 3);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new Size(131, 21);
            this.txtDesc.TabIndex = 0;
            // 
            // ValueDescUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.chkSelect);
            this.Name = "ValueDescUC";
            this.Size = new Size(213, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
