/*
 * Shows one numeric property as a numbered caption, optionally tagged with a byte range, above a
 * NumericUpDown bounded by from and to, with a unit label beside it. Init stores all settings and
 * is shared by the constructor and Update. Update passes no value, so the current number stays
 * unless the new bounds force it into range. Checking the box raises CheckChanged, and SetValue
 * writes the number and recolors the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class PropertyRangeCtrl : UserControl, IPropertyControl
    {
        public event EventHandler MouseRightClick;

        public PropertyRangeCtrl(int id, int from, int to, String unit, String desc, object value = null, BytesGroup bytesGroup = null, int bytesCount = 1)
        {
            InitializeComponent();

            Init(id, from, to, unit, desc, value, bytesGroup, bytesCount);
        }

        private void Init(int id, int from, int to, String unit, String desc, object value, BytesGroup bytesGroup, int bytesCount)
        {
            this.ID = id;
            this.Description = desc;
            this.From = from;
            this.To = to;
            this.Unit = unit;
            lblUnit.Text = unit;
            // The arguments are id, description and range tag, but the format places the tag
            // before the description. For example, id 5, desc "Temp" and a group with From 2 and
            // To 3 give "5、[2,3]Temp"; without a group the result is "5、Temp".
            chkDecription.Text = String.Format("{0}、{2}{1}", id, desc, (bytesGroup != null ? String.Format("[{0},{1}]", bytesGroup.From, bytesGroup.To) : ""));
            txtValue.Minimum = from;
            txtValue.Maximum = to;

            if (value != null)
            {
                // Set after the bounds, because NumericUpDown throws ArgumentOutOfRangeException
                // for a value outside Minimum..Maximum.
                Value = value;
            }
            this.BytesGroup = bytesGroup;
            this.BytesCount = bytesCount;
        }

        public int ID
        {
            get;
            private set;
        }

        public String Description
        {
            get;
            private set;
        }

        public Object Value
        {
            get
            {
                // The decimal value is truncated to an int.
                return (int)txtValue.Value;
            }
            set
            {
                // Unboxes the argument, so value must be a boxed int; a boxed long or byte throws
                // InvalidCastException.
                txtValue.Value = (int)value;
            }
        }

        public int From
        {
            get;
            private set;
        }

        public int To
        {
            get;
            private set;
        }

        public String Unit
        {
            get;
            private set;
        }

        public BytesGroup BytesGroup
        {
            get;
            private set;
        }

        public int BytesCount
        {
            get;
            private set;
        }

        public Boolean IsSelected
        {
            get
            {
                return chkDecription.Checked;
            }
        }

        // 当用户单击复选框时触发的事件
        public event EventHandler CheckChanged;

        /// <summary>
        /// A non-null value is written and the control is painted green with white text. Null
        /// restores the default colors and keeps the current number.
        /// </summary>
        public void SetValue(object value = null)
        {
            if (value != null)
            {
                Value = value;
                BackColor = Color.Green;
                ForeColor = Color.White;
            }
            else
            {
                BackColor = Control.DefaultBackColor;
                ForeColor = Control.DefaultForeColor;
            }
        }

        public void Update(String desc, int from, int to, String unit, BytesGroup bytesGroup = null, int bytesCount = 1)
        {
            Init(ID, from, to, unit, desc, null, bytesGroup, bytesCount);
        }

        public void Unselect()
        {
            chkDecription.Checked = false;
        }

        public void Select()
        {
            chkDecription.Checked = true;
        }

        private void chkDecription_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk.Checked)
            {
                // Pink marks a checked property; the event below fires after the color change.
                chk.BackColor = Color.LightPink;
            }
            else
            {
                chk.BackColor = Color.Transparent;
            }

            OnCheckChanged();
        }

        private void OnCheckChanged()
        {
            if (CheckChanged != null) CheckChanged(this, EventArgs.Empty);
        }

        private void chkDecription_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-button release reaches listeners.
            if (e.Button == MouseButtons.Right && MouseRightClick != null)
            {
                MouseRightClick(this, EventArgs.Empty);
            }
        }
    }
}
