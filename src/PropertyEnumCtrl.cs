/*
 * Shows one enumerated property as a numbered check box caption above a drop-down list of
 * ValueDescription items. The constructor sets ID once, then Init binds the list; Update rebinds
 * the caption and the list but keeps ID. Checking the box marks the property as selected and
 * raises CheckedChanged. The combo's selected Value is the property value, and SetValue both
 * writes it and recolors the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class PropertyEnumCtrl : UserControl, IPropertyControl
    {
        public event EventHandler MouseRightClick;

        public PropertyEnumCtrl(int id, string desc, List<ValueDescription> values, object value = null)
        {
            InitializeComponent();

            this.ID = id;
            Init(id, desc, values);

            // This runs after Init so that SelectedValue is matched against the bound items
            // through the "Value" member.
            if (value != null) this.Value = value;
        }

        private void Init(int id, string desc, List<ValueDescription> values)
        {
            this.Description = desc;
            this.ValueDataSource = values;

            chkDecription.Text = id + "、" + desc;
            cmbValue.DataSource = this.ValueDataSource;
            cmbValue.ValueMember = "Value";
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

        public List<ValueDescription> ValueDataSource
        {
            get;
            private set;
        }

        public Object Value
        {
            get
            {
                // Unboxes the selected item's Value, so an item must be selected and its Value
                // must be an int.
                return (int)cmbValue.SelectedValue;
            }
            set
            {
                cmbValue.SelectedValue = value;
            }
        }

        public Boolean IsSelected
        {
            get
            {
                return chkDecription.Checked;
            }
        }

        // 当用户单击复选框时触发的事件
        public event EventHandler CheckedChanged;

        /// <summary>
        /// A non-null value is written and the control turns green with white text. Null leaves the
        /// current value as it is and only restores the default colors.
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

        public void Update(String desc, List<ValueDescription> values)
        {
            Init(ID, desc, values);
        }

        public void Update(String desc, String trueDesc, String falseDesc)
        {
            // Builds a two-item list in which 0 maps to falseDesc and 1 maps to trueDesc.
            Init(ID, desc, new List<ValueDescription>() { new ValueDescription(0, falseDesc), new ValueDescription(1, trueDesc) });
        }

        public void Unselect()
        {
            chkDecription.Checked = false;
        }

        public void Select()
        {
            chkDecription.Checked = true;
        }

        private void OnCheckedChanged()
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        private void cmbValue_Format(object sender, ListControlConvertEventArgs e)
        {
            // The text shown in the list comes from each item's own ToString.
            e.Value = e.ListItem.ToString();
        }

        private void cmbValue_DropDown(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            // Widens the list to fit its widest item text, but never below the box width. For
            // example, items measuring 80 and 150 pixels in a 120-pixel box give a width of 150.
            cmb.DropDownWidth = Math.Max(cmb.Items.Cast<Object>().Max(s => TextRenderer.MeasureText(s.ToString(), cmb.Font).Width), cmb.Width);
        }

        private void chkDecription_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Pink marks a checked property; unchecking returns the background to transparent.
            if (chk.Checked)
            {
                chk.BackColor = Color.LightPink;
            }
            else
            {
                chk.BackColor = Color.Transparent;
            }

            OnCheckedChanged();
        }

        private void chkDecription_MouseUp(object sender, MouseEventArgs e)
        {
            // Fires only when the right button is released.
            if (e.Button == MouseButtons.Right && MouseRightClick != null) MouseRightClick(this, EventArgs.Empty);
        }
    }
}
