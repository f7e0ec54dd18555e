/*
 * Edits a device description (platform identifiers, a firmware version, fault codes and typed
 * properties) and reads and writes it as a JSON file through JsonManager. LoadInfo turns a
 * DeviceInfo into controls held both in the panels and in the PropertyCtrls and FaultCtrls lists;
 * GetDeviceInfo rebuilds a DeviceInfo from those lists, so the lists must stay in step with what
 * is shown. Bit and bytes-group properties are stored as several controls sharing one ID, kept
 * selected together by ctrl_CheckedChanged and told apart again on load by how many entries share
 * that ID. The last file path, kept in application settings, decides whether OK saves in place or
 * asks for a file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class DeviceConfigForm : Form
    {
        /// <summary>
        /// Filled from GetDeviceInfo when OK or Export succeeds, so a caller reads it after the
        /// dialog returns OK.
        /// </summary>
        public DeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// Mirrors the controls in pProperties; bit and bytes-group properties put several entries
        /// here with the same ID, so IDs are not unique in this list.
        /// </summary>
        List<IPropertyControl> PropertyCtrls = new List<IPropertyControl>();
        List<IFaultControl> FaultCtrls = new List<IFaultControl>();
        /// <summary>
        /// Next ID offered to AddPropertyForm; LoadInfo sets it to one above the highest loaded ID,
        /// and adding a property sets it to the chosen ID plus one.
        /// </summary>
        int propertyId = 1;
        /// <summary>
        /// Only written by btnAddFault_Click, which derives it from faultCtrl.
        /// </summary>
        int faultCode = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so this holds the path remembered
        /// when the form opened; btnCancel_Click puts it back after New, Import or Export changed
        /// it.
        /// </summary>
        string infoTmpFilePath = Properties.Settings.Default.DeviceInfoFilePath;

        public DeviceConfigForm()
        {
            InitializeComponent();

            string deviceInfoFilePath = Properties.Settings.Default.DeviceInfoFilePath;
            // Setting index 0 raises SelectedIndexChanged, which shows pDevice before any file is
            // loaded.
            cmbPlatform.SelectedIndex = 0;
            //如果在最近加载的设备信息文件不为空 则默认加载
            if (File.Exists(deviceInfoFilePath))
            {
                // Any exception from reading the file propagates out of the constructor.
                LoadInfo(deviceInfoFilePath);
            }
        }

        void LoadInfo(string deviceInfoFilePath)
        {
            DeviceInfo info = JsonManager.ReadJsonFile(deviceInfoFilePath);
            // Setting the platform index also switches the visible platform panel through
            // cmbPlatform_SelectedIndexChanged.
            cmbPlatform.SelectedIndex = info.Platform;
            txtModel.Text = info.ModelType;
            txtModelPin.Text = info.ModelPin;
            txtVersion.Text = string.Join(".", info.Version);

            txtGOMEModel.Text = info.GomeType;
            txtGOMEModelpin.Text = info.GomePin;

            txtWechatType.Text = info.Wechat;

            txtJDUUID.Text = info.JD_UUID;

            FaultCtrls.Clear();
            pFaults.Controls.Clear();
            ValueDescUC ctrl;
            // Faults are shown in ascending value order, so after the loop faultCtrl is the
            // highest-valued one and the next added fault continues from its value plus one.
            foreach (var fault in info.Faults.OrderBy(vd => vd.Value))
            {
                ctrl = new ValueDescUC(fault.Value, fault.Description);
                pFaults.Controls.Add(ctrl);
                FaultCtrls.Add(ctrl);
                faultCtrl = ctrl;
            }

            PropertyCtrls.Clear();
            PropertyRangeCtrl rctrl;
            if (info.Ranges != null)
            {
                foreach (var item in info.Ranges)
                {
                    // A null bytes group and a byte count of 1 mark this as a plain range; the
                    // same arguments are passed again when it is edited.
                    rctrl = new PropertyRangeCtrl(item.ID, item.From, item.To, item.Unit, item.Description, item.Value, null, 1);
                    PropertyCtrls.Add(rctrl);
                    // Range controls are only added to PropertyCtrls here; every kind joins
                    // pProperties together after sorting at the end.
                    RangeEditing(rctrl);
                }
            }
            IEnumerable<IGrouping<int, Property_Enum>> groups;
            IEnumerable<PropertyEnumCtrl> ctrls;
            PropertyEnumCtrl ectrl;
            if (info.Enums != null)
            {
                // An ID shared by more than one enum entry is read back as a bit set, the eight
                // controls btnAddProperty_Click creates for PropertyType.Bit.
                groups = from p in info.Enums
                         group p by p.ID into g
                         where g.Count() > 1
                         select g;
                foreach (var group in groups)
                {
                    ctrls = from p in @group
                            select new PropertyEnumCtrl(p.ID, p.Description, p.List, p.Value);
                    foreach (var ctrl_ in ctrls)
                    {
                        PropertyCtrls.Add(ctrl_);
                        ctrl_.CheckedChanged += ctrl_CheckedChanged;
                        // Enumerating ctrls again here builds a separate set of controls just to
                        // read their descriptions, giving the true/false pairs in bit order, the
                        // same layout as BitDescriptions; the controls added to the list are those
                        // from the outer loop.
                        BitEditing(ctrl_, ctrls.SelectMany(p => p.ValueDataSource.Select(vd => vd.Description)).ToList());
                    }
                }
                // The remaining enums each have their own ID and become single enum or bool
                // controls.
                foreach (var p in info.Enums.Except(groups.SelectMany(g => from p_ in g select p_)))
                {
                    ectrl = new PropertyEnumCtrl(p.ID, p.Description, p.List, p.Value);
                    PropertyCtrls.Add(ectrl);

                    // Exactly two values, 0 and 1, are read as a bool, so a two-value enum saved
                    // with those values reopens as a bool editor.
                    if (ectrl.ValueDataSource.Count == 2 && ectrl.ValueDataSource.All(vd => vd.Value == 0 || vd.Value == 1))
                        BoolEditing(ectrl);
                    else
                        EnumEditing(ectrl);
                }
            }
            PropertyStringCtrl sctrl;
            if (info.Strings != null)
            {
                foreach (var item in info.Strings)
                {
                    sctrl = new PropertyStringCtrl(item.ID, item.Description, item.Value);
                    PropertyCtrls.Add(sctrl);
                    StringEditing(sctrl);
                }
            }
            if (info.BytesGroups != null)
            {
                foreach (var item in info.BytesGroups)
                {
                    foreach (var bg in item.Groups)
                    {
                        // The mask spans the bit positions From to To inclusive; for From 4 and To
                        // 7 the width is 4 and max is 15.
                        int max = (int)Math.Pow(2, (Math.Abs(bg.To - bg.From) + 1)) - 1;
                        // Extracts this group's field from the packed value: with Value 171 and
                        // From 4, 171 >> 4 is 10 and 10 & 15 is 10.
                        int val = (item.Value >> bg.From) & max;
                        rctrl = new PropertyRangeCtrl(item.ID, 0, max, "", bg.Description, val, bg, item.BytesCount);
                        PropertyCtrls.Add(rctrl);
                        // Every group of one packed value shares the item's ID, so this handler
                        // keeps them selected and deleted together.
                        rctrl.CheckChanged += ctrl_CheckedChanged;
                        // All groups of the item receive the same Groups list object, so an edit
                        // through any one of them changes what the others see.
                        BytesGroupEditing(rctrl, item.Groups);
                    }
                }
            }
            // Sets the next free ID above the loaded ones, or 1 when nothing was loaded.
            propertyId = PropertyCtrls.Count < 1 ? 1 : (PropertyCtrls.Max(c => c.ID) + 1);

            PropertyCtrls.Sort(new PropertyCtrlComparer());
            pProperties.Controls.Clear();
            // PropertyCtrls is filled with controls only, so the cast to Control holds for every
            // entry.
            pProperties.Controls.AddRange(PropertyCtrls.Cast<Control>().ToArray());
        }

        void RangeEditing(PropertyRangeCtrl ctrl)
        {
            // Right-click reopens AddPropertyForm with the current settings and applies them only
            // when the user confirms.
            ctrl.MouseRightClick += (oo, ee) =>
            {
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.Range, ctrl.Description, ctrl.From, ctrl.To, ctrl.Unit))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ctrl.Update(frm.Description, frm.RangeFrom, frm.RangeTo, frm.RangeUnit, null, 1);
                    }
                }
            };
        }

        /// <summary>
        /// Edits a whole bytes-group property from any of its controls, then grows or shrinks the
        /// set of controls sharing its ID to match the new group count.
        /// </summary>
        void BytesGroupEditing(PropertyRangeCtrl ctrl, List<BytesGroup> bytesGroups)
        {
            ctrl.MouseRightClick += (oo, ee) =>
            {
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.BytesGroup, ctrl.Description, ctrl.BytesCount, bytesGroups))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Positive when groups were removed, negative when groups were added; for
                        // 3 old groups and 1 new one it is 2.
                        int delta = bytesGroups.Count - frm.BytesGroupList.Count;
                        int index = bytesGroups.Count - 1;
                        // Sibling controls are matched to groups by position, so their order in
                        // PropertyCtrls must follow the order of bytesGroups.
                        var ctrls = PropertyCtrls.Where(c => c.ID == ctrl.ID).Cast<PropertyRangeCtrl>().ToList();
                        for (int i = 0; i < Math.Min(bytesGroups.Count, frm.BytesGroupList.Count); i++)
                        {
                            var bg = frm.BytesGroupList[i];
                            // Changes the shared group objects in place, so every sibling's
                            // closure sees the new boundaries.
                            bytesGroups[i].Description = bg.Description;
                            bytesGroups[i].From = bg.From;
                            bytesGroups[i].To = bg.To;
                            int max = (int)Math.Pow(2, (Math.Abs(bg.To - bg.From) + 1)) - 1;
                            ctrls[i].Update(bg.Description, 0, max, "", bg, frm.BytesCount);
                        }
                        if (delta >= 0)
                        {
                            // Removes from the end: with 3 old groups and 1 new, ctrls[2] then
                            // ctrls[1] go, and bytesGroups shrinks to one entry.
                            for (int i = 0; i < delta; i++)
                            {
                                var removeCtrl = ctrls[index];
                                pProperties.Controls.Remove(removeCtrl);
                                PropertyCtrls.Remove(removeCtrl);
                                bytesGroups.RemoveAt(index--);
                            }
                        }
                        else
                        {
                            // Appends the extra groups: with 2 old and 4 new, index moves to 2 and
                            // 3, taking those entries from the dialog's list.
                            for (int i = delta; i < 0; i++)
                            {
                                var bg = frm.BytesGroupList[++index];
                                int max = (int)Math.Pow(2, (Math.Abs(bg.To - bg.From) + 1)) - 1;
                                // The new control starts with no value and takes the dialog's
                                // property ID.
                                var newCtrl = new PropertyRangeCtrl(frm.PropertyID, 0, max, "", bg.Description, null, bg, frm.BytesCount);
                                PropertyCtrls.Add(newCtrl);
                                pProperties.Controls.Add(newCtrl);
                                newCtrl.CheckChanged += ctrl_CheckedChanged;
                                // New controls are wired to the dialog's list rather than to
                                // bytesGroups.
                                BytesGroupEditing(newCtrl, frm.BytesGroupList);
                            }
                        }
                    }
                }
            };
        }

        void EnumEditing(PropertyEnumCtrl ctrl)
        {
            ctrl.MouseRightClick += (oo, ee) =>
            {
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.Enum, ctrl.Description, ctrl.ValueDataSource))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ctrl.Update(frm.Description, frm.EnumValues);
                    }
                }
            };
        }

        void BoolEditing(PropertyEnumCtrl ctrl)
        {
            ctrl.MouseRightClick += (oo, ee) =>
            {
                // Entry 1 is the true text and entry 0 the false text, matching the 0-then-1 order
                // in which bool controls are built.
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.Bool, ctrl.Description, ctrl.ValueDataSource[1].Description, ctrl.ValueDataSource[0].Description))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ctrl.Update(frm.Description, frm.TrueDesc, frm.FalseDesc);
                    }
                }
            };
        }

        /// <summary>
        /// Edits all eight controls of a bit set together; descs is the list captured when the
        /// handler was wired and prefills the dialog each time.
        /// </summary>
        void BitEditing(PropertyEnumCtrl ctrl, List<string> descs)
        {
            ctrl.MouseRightClick += (oo, ee) =>
            {
                // Collects the bit's siblings by ID and sorts them so that position k matches bit
                // k.
                var ctrls = PropertyCtrls.Where(c => c.ID == ctrl.ID).Cast<PropertyEnumCtrl>().ToList();
                ctrls.Sort(new PropertyCtrlComparer());
                // Substring(3) strips the three-character prefix such as "[0]" to recover the
                // shared description.
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.Bit, ctrl.Description.Substring(3), descs))
                {
                    if(frm.ShowDialog() == DialogResult.OK)
                    {
                        // Steps through sixteen descriptions in pairs, so eight sibling controls
                        // are expected; bit k gets entries 2k (value 1) and 2k+1 (value 0).
                        for (int i = 0; i < 16; i+=2)
                        {
                            ctrls[i / 2].Update($"[{i / 2}]{frm.Description}", frm.BitDescriptions[i], frm.BitDescriptions[i+1]);
                        }
                    }
                }
            };
        }

        void StringEditing(PropertyStringCtrl ctrl)
        {
            ctrl.MouseRightClick += (oo, ee) =>
            {
                using (var frm = new AddPropertyForm(ctrl.ID, PropertyType.String, ctrl.Description))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ctrl.Update(frm.Description);
                    }
                }
            };
        }

        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            // The suggested ID is only a default; the dialog returns the chosen one in PropertyID.
            using (var frm = new AddPropertyForm(propertyId))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    switch (frm.PropertyType)
                    {
                        case PropertyType.Range:
                            // A newly added property starts with a null value.
                            var rctrl = new PropertyRangeCtrl(frm.PropertyID, frm.RangeFrom, frm.RangeTo, frm.RangeUnit, frm.Description, null, null, 1);
                            AddPropertyControl(rctrl);
                            RangeEditing(rctrl);
                            break;
                        case PropertyType.Enum:
                            var ectrl = new PropertyEnumCtrl(frm.PropertyID, frm.Description, frm.EnumValues, null);
                            AddPropertyControl(ectrl);
                            EnumEditing(ectrl);
                            break;
                        case PropertyType.Bit:
                            // A bit set becomes eight enum controls, [0] to [7], each mapping 1
                            // and 0 to a pair of descriptions and sharing one ID.
                            for (int i = 0; i < 16; i+=2)
                            {
                                var ctrl_ = new PropertyEnumCtrl(frm.PropertyID, $"[{i/2}]{frm.Description}", new List<ValueDescription>()
                                {
                                    new ValueDescription(1, frm.BitDescriptions[i]),
                                    new ValueDescription(0, frm.BitDescriptions[i+1]),
                                }, null);
                                AddPropertyControl(ctrl_);
                                ctrl_.CheckedChanged += ctrl_CheckedChanged;
                                BitEditing(ctrl_, frm.BitDescriptions);
                            }
                            break;
                        case PropertyType.Bool:
                            // Values are listed 0 then 1, the order BoolEditing relies on when it
                            // reads entries 1 and 0.
                            var bctrl = new PropertyEnumCtrl(frm.PropertyID, frm.Description, new List<ValueDescription>()
                            {
                                new ValueDescription(0, frm.FalseDesc),
                                new ValueDescription(1, frm.TrueDesc),
                            }, null);
                            AddPropertyControl(bctrl);
                            BoolEditing(bctrl);
                            break;
                        case PropertyType.String:
                            var sctrl = new PropertyStringCtrl(frm.PropertyID, frm.Description, null);
                            AddPropertyControl(sctrl);
                            StringEditing(sctrl);
                            break;
                        case PropertyType.BytesGroup:
                            foreach (var item in frm.BytesGroupList)
                            {
                                // One range control per group, each able to hold values from 0 to
                                // its field mask.
                                int max = (int)Math.Pow(2, (Math.Abs(item.To - item.From) + 1)) - 1;
                                var bgctrl = new PropertyRangeCtrl(frm.PropertyID, 0, max, "", item.Description, null, item, frm.BytesCount);
                                AddPropertyControl(bgctrl);
                                bgctrl.CheckChanged += ctrl_CheckedChanged;
                                BytesGroupEditing(bgctrl, frm.BytesGroupList);
                            }
                            break;
                        default:
                            break;
                    }
                    // Advances past the chosen ID even when the dialog returned a type not handled
                    // above.
                    propertyId = frm.PropertyID + 1;
                }
            }
        }

        /// <summary>
        /// Mirrors one control's selection onto every other enum or range control with the same ID,
        /// so a bit set or bytes group is selected and deleted as a unit; string controls are left
        /// out.
        /// </summary>
        void ctrl_CheckedChanged(object sender, EventArgs e)
        {
            IPropertyControl ctrl = (IPropertyControl)sender;
            // dynamic lets Select and Unselect be called on the concrete control types.
            foreach (dynamic item in PropertyCtrls)
            {
                if (item != ctrl && item.ID == ctrl.ID && (item is PropertyEnumCtrl || item is PropertyRangeCtrl))
                {
                    if (ctrl.IsSelected)
                    {
                        item.Select();
                    }
                    else
                    {
                        item.Unselect();
                    }
                }
            }
        }

        void AddPropertyControl(params IPropertyControl[] ctrls)
        {
            foreach (IPropertyControl ctrl in ctrls)
            {
                pProperties.Controls.Add((Control)ctrl);
                PropertyCtrls.Add(ctrl);
                // Scrolls each new control into view so the user sees what was added.
                pProperties.ScrollControlIntoView((Control)ctrl);
            }
        }

        private void btnDeleteProperty_Click(object sender, EventArgs e)
        {
            // Removes selected controls from the panel first, then drops the same entries from the
            // list so both stay in step.
            foreach (IPropertyControl ctrl in PropertyCtrls)
            {
                if (ctrl.IsSelected)
                    pProperties.Controls.Remove((Control)ctrl);
            }
            PropertyCtrls.RemoveAll(c => c.IsSelected);
        }

        /// <summary>
        /// The most recently added fault (or, after load or delete, the highest-valued one); its
        /// value plus one numbers the next fault.
        /// </summary>
        ValueDescUC faultCtrl;
        private void btnAddFault_Click(object sender, EventArgs e)
        {
            // With faults ending at 5 the new fault gets 6; with none it starts at 0.
            faultCode = faultCtrl == null ? 0 : faultCtrl.Value + 1;
            faultCtrl = new ValueDescUC(faultCode, "");
            pFaults.Controls.Add(faultCtrl);
            FaultCtrls.Add(faultCtrl);
            faultCtrl.Focus();
            pFaults.ScrollControlIntoView(faultCtrl);
        }

        private void btnDeleteFault_Click(object sender, EventArgs e)
        {
            // Removes selected faults from the panel first, then from FaultCtrls, keeping both in
            // step.
            foreach (IFaultControl ctrl in FaultCtrls)
            {
                if (ctrl.IsSelected)
                    pFaults.Controls.Remove((Control)ctrl);
            }
            FaultCtrls.RemoveAll(c => c.IsSelected);
            // After deletion, numbering continues from the highest remaining fault, or restarts at
            // 0 when none are left.
            faultCtrl = (ValueDescUC)FaultCtrls.OrderBy(c => c.Value).LastOrDefault();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Built before the dialog opens, so DeviceInfo is replaced even when the user cancels
            // the save.
            DeviceInfo = GetDeviceInfo();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "设备信息文件|*.info";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    JsonManager.Save(DeviceInfo, dialog.FileName);

                    Properties.Settings.Default.DeviceInfoFilePath = dialog.FileName;
                    // The exported file becomes the remembered path, so a later OK overwrites it
                    // without asking.
                    Properties.Settings.Default.Save();
                    // Setting DialogResult closes the form when it is shown as a dialog.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        DeviceInfo GetDeviceInfo()
        {
            var info = new DeviceInfo();
            // The combo index is stored as the platform number, which LoadInfo feeds back into
            // SelectedIndex.
            info.Platform = cmbPlatform.SelectedIndex;

            info.ModelType = txtModel.Text;
            info.ModelPin = txtModelPin.Text;
            // A version needs exactly four dot-separated numbers of 0 to 255; anything else is
            // saved as 0.0.0.0.
            info.Version = Regex.IsMatch(txtVersion.Text, @"^\d+(\.\d+){3}$") && txtVersion.Text.Split('.').All(s => byte.TryParse(s, out _)) ?
                txtVersion.Text.Split('.').Select(s => byte.Parse(s)).ToArray() : new byte[] { 0, 0, 0, 0 };

            info.GomeType = txtGOMEModel.Text;
            info.GomePin = txtGOMEModelpin.Text;

            info.Wechat = txtWechatType.Text;

            info.JD_UUID = txtJDUUID.Text;

            // Faults keep their list order, which follows the order they were added or loaded.
            info.Faults = FaultCtrls.Select(c => new ValueDescription(c.Value, c.Description)).ToList();

            // An ID with exactly one range control is a plain range; IDs with several range
            // controls are written as bytes groups below, so a bytes group with only one group is
            // written here as a plain range.
            info.Ranges = (from p in PropertyCtrls.OfType<PropertyRangeCtrl>()
                           group p by p.ID into g
                           where g.Count() == 1
                           select g).Select(g =>
                           {
                               var p = g.First();
                               return new Property_Range
                               {
                                   ID = p.ID,
                                   Description = p.Description,
                                   Value = (int)p.Value,
                                   From = p.From,
                                   To = p.To,
                                   Unit = p.Unit,
                               };
                           }).ToList();
            // Bit, bool and enum controls are all written as plain enum entries; LoadInfo tells
            // them apart again by ID count and by the 0/1 value test.
            info.Enums = PropertyCtrls.OfType<PropertyEnumCtrl>().Select(p => new Property_Enum()
            {
                ID = p.ID,
                Description = p.Description,
                Value = (int)p.Value,
                List = p.ValueDataSource
            }).ToList();
            info.Strings = PropertyCtrls.OfType<PropertyStringCtrl>().Select(p => new Property_String()
            {
                ID = p.ID,
                Description = p.Description,
                Value = (string)p.Value
            }).ToList();
            info.BytesGroups = (from p in PropertyCtrls.OfType<PropertyRangeCtrl>()
                                group p by p.ID into g
                                where g.Count() > 1
                                select g).Select(g => new Property_BytesGroup
                                {
                                    // Each group's value is shifted to its From bit and summed;
                                    // groups 0-3 with 3 and 4-7 with 10 give 3 + 160 = 163.
                                    ID = g.Key,
                                    Value = g.Sum(p => (int)p.Value * (int)Math.Pow(2, p.BytesGroup.From)),
                                    BytesCount = g.First().BytesCount,
                                    Groups = g.Select(p => p.BytesGroup).OrderBy(bg => bg.From).ToList(),
                                }).ToList();
            return info;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "设备信息文件|*.info";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Loading replaces every control and field before the new path is remembered
                    // and saved.
                    LoadInfo(dialog.FileName);
                    Properties.Settings.Default.DeviceInfoFilePath = dialog.FileName;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// The OK button sets no DialogResult of its own, so the form stays open unless a save
        /// completes below.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DeviceInfo = GetDeviceInfo();
            string deviceInfoFilePath = Properties.Settings.Default.DeviceInfoFilePath;
            if (File.Exists(deviceInfoFilePath))
            {
                // An existing remembered file is overwritten without asking.
                JsonManager.Save(DeviceInfo, deviceInfoFilePath);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                //弹出对话框让用户去设置保存
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "设备信息文件|*.info";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        JsonManager.Save(DeviceInfo, dialog.FileName);
                        Properties.Settings.Default.DeviceInfoFilePath = dialog.FileName;
                        Properties.Settings.Default.Save();
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            
        }

        /// <summary>
        /// Clears all entries, but the chosen platform stays as it is.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            txtModel.Text = "";
            txtModelPin.Text = "";
            txtVersion.Text = "";

            txtGOMEModel.Text = "";
            txtGOMEModelpin.Text = "";

            txtWechatType.Text = "";

            txtJDUUID.Text = "";

            FaultCtrls.Clear();
            pFaults.Controls.Clear();

            PropertyCtrls.Clear();
            pProperties.Controls.Clear();

            // Resetting these restarts fault codes at 0 and property IDs at 1.
            faultCtrl = null;
            propertyId = 1;

            // With the remembered path cleared, File.Exists fails in btnOK_Click, so the next OK
            // asks for a file; the settings are not saved here.
            Properties.Settings.Default.DeviceInfoFilePath = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only the in-memory setting is restored; the form closes through the button's Cancel
            // dialog result.
            Properties.Settings.Default.DeviceInfoFilePath = infoTmpFilePath;
        }

        private void cmbPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Panels follow the combo item order, so index 0 shows pDevice, 1 pGome, 2 pWechat and
            // 3 pJD, with exactly one visible at a time.
            Panel[] ps = new Panel[] { pDevice, pGome, pWechat, pJD };
            for (int i = 0; i < 4; i++)
            {
                ps[i].Visible = i == cmbPlatform.SelectedIndex;
            }
        }
    }
}
