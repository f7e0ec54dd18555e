/*
 * Shows one free-text property as a numbered check box caption above a text box whose text is the
 * property value. Checking the box only toggles a pink highlight, while right-clicking it raises
 * MouseRightClick. SetValue writes the text and recolors the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class PropertyStringCtrl : UserControl, IPropertyControl
    {
        public event EventHandler MouseRightClick;

        public PropertyStringCtrl(int id, string desc, object value = null)
        {
            InitializeComponent();

            this.ID = id;
            Init(id, desc);

            // The null check is needed because the Value setter calls ToString on its argument.
            if (value != null) this.Value = value;
        }

        private void Init(int id, string desc)
        {
            this.Description = desc;

            chkDecription.Text = id + "、" + desc;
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
                // Returns the raw text as a string, which is empty if nothing was typed.
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value.ToString();
            }
        }

        public Boolean IsSelected
        {
            get
            {
                return chkDecription.Checked;
            }
        }

        /// <summary>
        /// Non-null values are written through ToString, so 42 becomes "42", and the control gets a
        /// green background with white text. Null only restores the default colors.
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

        public void Update(String desc)
        {
            // Rewrites only the caption; ID and the typed text stay as they are.
            Init(ID, desc);
        }

        public void Unselect()
        {
            chkDecription.Checked = false;
        }

        private void chkDecription_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Unlike the other property controls here, this handler raises no check-change event.
            if (chk.Checked)
            {
                chk.BackColor = Color.LightPink;
            }
            else
            {
                chk.BackColor = Color.Transparent;
            }
        }

        private void chkDecription_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && MouseRightClick != null) MouseRightClick(this, EventArgs.Empty);
        }
    }
}
