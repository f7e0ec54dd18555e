/*
 * Builds or edits one property definition: an ID, a description and one of six value types, each
 * with its own panel of inputs. Choosing a type shows only the child of pPanel whose Name is "p"
 * plus the type's name, so panel names must match PropertyType member names. The typed
 * constructors chain to the base one, lock ID and type, then fill the panel through the public
 * properties, which callers read back after OK. Enum rows and byte-group rows live both in a list
 * and in a container panel, and the add, delete and import handlers keep the two in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class AddPropertyForm : Form
    {
        /// <summary>
        /// Holds the enum rows in the order they were added; EnumValues reads this list, not the
        /// panel's Controls.
        /// </summary>
        List<ValueDescUC> valueDescCtrls = new List<ValueDescUC>();
        List<BytesGroupCtrl> bytesGroupCtrls = new List<BytesGroupCtrl>();
        /// <summary>
        /// True while the combo boxes are being bound, so the selection handler, which fires during
        /// binding, returns early.
        /// </summary>
        bool skip = false;
        int enumValue = 0;

        /// <summary>
        /// Caps the form at the working area and pPanel at what is left below its top once 48
        /// pixels and the button strip are taken, so long row lists scroll instead of pushing the
        /// buttons off screen. For example, working height 1040, pPanel.Top 70 and panel4 height 29
        /// give 1040 - 48 - 70 - 29 = 893.
        /// </summary>
        public AddPropertyForm(int id = 1)
        {
            InitializeComponent();

            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            pPanel.MaximumSize = new Size(MaximumSize.Width,
                MaximumSize.Height - 48 - pPanel.Top - panel4.Height);

            skip = true;
            List<Tuple<string, PropertyType>> list = new List<Tuple<string, PropertyType>>();
            // Item1 is the text shown; Item2 is the value, whose name the selection handler turns
            // into a panel name.
            list.Add(new Tuple<string, PropertyType>("1取值范围", PropertyType.Range));
            list.Add(new Tuple<string, PropertyType>("2枚举", PropertyType.Enum));
            list.Add(new Tuple<string, PropertyType>("3开关型", PropertyType.Bool));
            list.Add(new Tuple<string, PropertyType>("4按位", PropertyType.Bit));
            list.Add(new Tuple<string, PropertyType>("5字符串", PropertyType.String));
            list.Add(new Tuple<string, PropertyType>("6多字节分组", PropertyType.BytesGroup));
            cmbPropertyType.DataSource = list;
            cmbPropertyType.DisplayMember = "Item1";
            cmbPropertyType.ValueMember = "Item2";

            // Only 1, 2 and 4 bytes are offered; BytesCount reads and writes the boxed int item.
            cmbBytesCount.DataSource = new int[] { 1, 2, 4 };
            // While skip was true the handler did nothing, so the designer's layout stands: only
            // pRange is visible, matching the first item, Range.
            skip = false;

            txtID.Text = id.ToString();
        }

        #region 添加编辑重载

        /// <summary>
        /// Setting PropertyType changes the selection and runs the handler, which shows the
        /// matching panel before ID and type are locked.
        /// </summary>
        public AddPropertyForm(int id, PropertyType propertyType, string desc)
            : this(id)
        {
            PropertyType = propertyType;
            Description = desc;
            txtID.ReadOnly = true;
            cmbPropertyType.Enabled = false;
        }

        public AddPropertyForm(int id, PropertyType propertyType, string desc, int from, int to, string unit)
            : this(id, propertyType, desc)
        {
            RangeFrom = from;
            RangeTo = to;
            RangeUnit = unit;
        }

        /// <summary>
        /// EnumValues appends rows; it never clears existing ones.
        /// </summary>
        public AddPropertyForm(int id, PropertyType propertyType, string desc, List<ValueDescription> enumValues)
            : this(id, propertyType, desc)
        {
            EnumValues = enumValues;
        }

        public AddPropertyForm(int id, PropertyType propertyType, string desc, int bytesCount, List<BytesGroup> bytesGroups)
            : this(id, propertyType, desc)
        {
            BytesCount = bytesCount;
            BytesGroupList = bytesGroups;
        }

        public AddPropertyForm(int id, PropertyType propertyType, string desc, string trueDesc, string falseDesc)
            : this(id, propertyType, desc)
        {
            TrueDesc = trueDesc;
            FalseDesc = falseDesc;
        }

        /// <summary>
        /// descs must hold exactly 16 entries in the order BitDescriptions uses.
        /// </summary>
        public AddPropertyForm(int id, PropertyType propertyType, string desc, List<string> descs)
            : this(id, propertyType, desc)
        {
            BitDescriptions = descs;
        }

        #endregion

        protected override void OnShown(EventArgs e)
        {
            txtPropertyDesc.Focus();
            base.OnShown(e);
        }

        #region 属性

        public int PropertyID
        {
            // Empty text reads as 0; other text goes through int.Parse.
            get { return txtID.Text == "" ? 0 : int.Parse(txtID.Text); }
            set { txtID.Text = value.ToString(); }
        }

        public string Description
        {
            get { return txtPropertyDesc.Text; }
            set { txtPropertyDesc.Text = value; }
        }

        public PropertyType PropertyType
        {
            // Unboxes Item2 of the selected tuple.
            get { return (PropertyType)cmbPropertyType.SelectedValue; }
            set { cmbPropertyType.SelectedValue = value; }
        }

        #region 取值范围

        public int RangeFrom
        {
            get { return txtFrom.Value; }
            set { txtFrom.Value = value; }
        }

        public int RangeTo
        {
            get { return txtTo.Value; }
            set { txtTo.Value = value; }
        }

        public string RangeUnit
        {
            get { return txtUnit.Text; }
            set { txtUnit.Text = value; }
        }

        #endregion

        #region 枚举

        public List<ValueDescription> EnumValues
        {
            // Builds a new list each call, one ValueDescription per row in row order.
            get { return valueDescCtrls.Select(ctrl => new ValueDescription(ctrl.Value, ctrl.Description)).ToList(); }
            set { value.ForEach(v => AddValueDescCtrl(v.Value, v.Description)); }
        }

        #endregion

        #region 开关型

        public string TrueDesc
        {
            get { return txtBoolT.Text; }
            set { txtBoolT.Text = value; }
        }

        public string FalseDesc
        {
            get { return txtBoolF.Text; }
            set { txtBoolF.Text = value; }
        }

        #endregion

        #region 按位

        public List<string> BitDescriptions
        {
            get
            {
                // Two entries per bit, bit 0 first: on text, then off text.
                return new List<string>()
                {
                    txt0BoolT.Text, txt0BoolF.Text,
                    txt1BoolT.Text, txt1BoolF.Text,
                    txt2BoolT.Text, txt2BoolF.Text,
                    txt3BoolT.Text, txt3BoolF.Text,
                    txt4BoolT.Text, txt4BoolF.Text,
                    txt5BoolT.Text, txt5BoolF.Text,
                    txt6BoolT.Text, txt6BoolF.Text,
                    txt7BoolT.Text, txt7BoolF.Text
                };
            }
            set
            {
                if (value.Count != 16) throw new Exception("数组个数不正确！");
                for (int i = 0; i < 16; i++)
                {
                    // Index i maps to bit i / 2, with even i the on box and odd i the off box; i =
                    // 5 gives "txt2BoolF", found by Name in pBit.Controls.
                    pBit.Controls[string.Format("txt{0}Bool{1}", i / 2, i % 2 == 0 ? "T" : "F")].Text = value[i];
                }
            }
        }

        #endregion

        #region 多字节分组

        public int BytesCount
        {
            get { return (int)cmbBytesCount.SelectedItem; }
            set { cmbBytesCount.SelectedItem = value; }
        }

        public List<BytesGroup> BytesGroupList
        {
            get { return bytesGroupCtrls.Select(a => new BytesGroup() { Description = a.Description, From = a.From, To = a.To }).ToList(); }
            // Appends one row per group; existing rows stay.
            set { value.ForEach(v => AddBytesGroupCtrl(v.Description, v.From, v.To)); }
        }

        #endregion

        #endregion

        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected.
            if (cmbPropertyType.SelectedIndex < 0 || skip) return;

            foreach (Control control in pPanel.Controls)
            {
                // Exactly one panel stays visible when a name matches, e.g. PropertyType.Bool
                // shows pBool.
                control.Visible = "p" + cmbPropertyType.SelectedValue.ToString() == control.Name;
            }

            // The description box is hidden only for the multi-byte group type.
            pDesc.Visible = (PropertyType)cmbPropertyType.SelectedValue != PropertyType.BytesGroup;
        }

        #region 枚举按钮

        private void btnAddValue_Click(object sender, EventArgs e)
        {
            // The new value is one past the highest row, and 0 when there is none, so it repeats
            // no value that was added, loaded or imported.
            enumValue = valueDescCtrls.Count == 0 ? 0 : valueDescCtrls.Max(c => c.Value) + 1;
            // Focus puts the caret in the new row so it can be typed into at once.
            AddValueDescCtrl(enumValue, "").Focus();
        }

        private ValueDescUC AddValueDescCtrl(int value = 0, string desc = "")
        {
            ValueDescUC ctrl = new ValueDescUC(value, desc);
            valueDescCtrls.Add(ctrl);
            pValueDesc.Controls.Add(ctrl);
            return ctrl;
        }

        private void btnDelValue_Click(object sender, EventArgs e)
        {
            // Controls are removed and disposed here, while list entries are removed afterwards by
            // RemoveAll, since changing valueDescCtrls inside this foreach would end the
            // enumeration with an exception.
            foreach (ValueDescUC ctrl in valueDescCtrls)
            {
                if (ctrl.IsSelected)
                {
                    pValueDesc.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }

            valueDescCtrls.RemoveAll(ctrl => ctrl.IsSelected);
        }
        
        #endregion

        #region 多字节按钮

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits and backspace (char 8); any other typed key is swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            BytesGroupCtrl ctrl = AddBytesGroupCtrl();
            ctrl.Focus();
        }

        /// <summary>
        /// Adds the row to the panel and to bytesGroupCtrls together, which BytesGroupList and
        /// delete rely on.
        /// </summary>
        private BytesGroupCtrl AddBytesGroupCtrl(string desc = "", int from = 0, int to = 0)
        {
            BytesGroupCtrl ctrl = new BytesGroupCtrl(desc, from, to);
            pGroup.Controls.Add(ctrl);
            bytesGroupCtrls.Add(ctrl);
            return ctrl;
        }

        private void btnDelGroup_Click(object sender, EventArgs e)
        {
            // Same two-pass removal as enum rows: dispose in the loop, then drop from the list
            // with RemoveAll.
            foreach (BytesGroupCtrl ctrl in bytesGroupCtrls)
            {
                if (ctrl.IsSelected)
                {
                    pGroup.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }

            bytesGroupCtrls.RemoveAll(ctrl => ctrl.IsSelected);
        }
        
        #endregion

        private void btnEnumImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "文本文件|*.txt";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Lines are read as GB2312 text.
                        IEnumerable<string> strs = File.ReadAllLines(ofd.FileName, Encoding.GetEncoding("gb2312"));
                        IEnumerable<ValueDescPair<int, string>> list = strs.Select(s =>
                        {
                            // Splits on spaces, tabs and ASCII or full-width colons; "3：High"
                            // gives value 3 and description "High", and tokens after the second
                            // are ignored.
                            string[] ss = s.Split(new char[] { ' ', '\t', ':', '：' }, StringSplitOptions.RemoveEmptyEntries);
                            return new ValueDescPair<int, string>(int.Parse(ss[0]), ss[1]);
                        });

                        // Select is lazy, so parsing happens here; a bad or blank line throws into
                        // the catch, but rows from earlier lines stay added.
                        foreach (var item in list)
                        {
                            AddValueDescCtrl(item.Value, item.Desc);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("文件格式错误！");
                    }
                }
            }
        }
    }
}
