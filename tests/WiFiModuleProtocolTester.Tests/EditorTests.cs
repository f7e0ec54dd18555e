/*
 * Tests the device-information editor, the property dialog and the main window on the shared App's
 * UI thread, reaching private handlers and fields through reflection. Most tests first point the
 * settings at a fresh copy of the sample file, so files written by one test do not affect the
 * next. Modal windows are opened through app.Modal, and app.Finish waits for the step behind them
 * before any result is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WiFiModuleProtocolTester.Properties;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// Uses the one App instance from the "App" collection. Its tests therefore run one after
    /// another against the same UI thread and settings.
    /// </summary>
    [Collection("App")]
    public class EditorTests
    {
        readonly App app;

        public EditorTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// The form is created and shown on the UI thread so that it and its children belong to
        /// that thread. Show is modeless, so control comes straight back to the test.
        /// </summary>
        T Show<T>(Func<T> create) where T : Form
        {
            return app.Ui(() =>
            {
                var form = create();
                form.Show();
                return form;
            });
        }

        /// <summary>
        /// Serializes with the same JsonManager.Save the program uses, so the expected and the
        /// saved files can be compared as text.
        /// </summary>
        static string Json(DeviceInfo info, string path)
        {
            JsonManager.Save(info, path);
            return File.ReadAllText(path);
        }

        [Fact]
        public void EditorSavesInfoFileThatMainWindowLoads()
        {
            string path = app.NewInfoFile();
            var main = Show(() => new MainForm());
            // The editor opens modally, so it goes through app.Modal, which returns once the new
            // window is visible.
            var editor = app.Modal(() => App.Click(main, "btnDeviceInfo_Click"));
            app.Ui(() =>
            {
                App.Get<TextBox>(editor, "txtModel").Text = "M200";
                // The new row lands at index 2, after the two sample faults. Per the expected
                // list, it gets code 4, one above the remaining 3.
                App.Click(editor, "btnAddFault_Click");
                ((ValueDescUC)App.Get<Panel>(editor, "pFaults").Controls[2]).Description = "漏电";
                // After a delete the next code still follows the highest one.
                App.Get<CheckBox>(App.Get<Panel>(editor, "pFaults").Controls[0], "chkSelect").Checked = true;
                App.Click(editor, "btnDeleteFault_Click");
                // With the first row deleted, the next new row again sits at index 2 and gets code
                // 5, one above the highest code, 4.
                App.Click(editor, "btnAddFault_Click");
                ((ValueDescUC)App.Get<Panel>(editor, "pFaults").Controls[2]).Description = "缺水";
                // OK writes the file named in the settings, and the main window reloads it, as the
                // checks below show.
                App.Click(editor, "btnOK_Click");
            });
            app.Finish();
            var expected = Sample.Info();
            expected.ModelType = "M200";
            expected.Faults = new List<ValueDescription> { new ValueDescription(3, "过热"), new ValueDescription(4, "漏电"), new ValueDescription(5, "缺水") };
            Assert.Equal(Json(expected, Path.Combine(app.Dir, "expected.info")), File.ReadAllText(path));
            app.Ui(() =>
            {
                Assert.Equal("M200", App.Get<TextBox>(main, "txtModel").Text);
                // Fault labels in the main window read code, full-width colon, description. Index
                // 1 is the second fault, code 4.
                Assert.Equal("4：漏电", App.Get<Panel>(main, "pFaults").Controls[1].Text);
            });
            // Loading the file again leaves the status and fault boxes at their height.
            Func<int[]> heights = () => app.Ui(() => new[] { App.Get<GroupBox>(main, "gbProperties").Height, App.Get<GroupBox>(main, "gbFault").Height });
            var before = heights();
            editor = app.Modal(() => App.Click(main, "btnDeviceInfo_Click"));
            // Pressing OK with no edits makes the main window load the same file a second time.
            app.Ui(() => App.Click(editor, "btnOK_Click"));
            app.Finish();
            Assert.Equal(before, heights());
            app.Ui(() => main.Close());
        }

        [Fact]
        public void NewExportsAndImportLoads()
        {
            string path = app.NewInfoFile();
            var editor = Show(() => new DeviceConfigForm());
            app.Ui(() =>
            {
                // New empties the form and also clears the settings path, as
                // CancelAfterNewKeepsTheFile checks.
                App.Click(editor, "btnNew_Click");
                App.Get<TextBox>(editor, "txtModel").Text = "N1";
                // A part above 255 is no version, and is saved as 0.0.0.0.
                App.Get<TextBox>(editor, "txtVersion").Text = "1.2.3.300";
            });
            string exported = Path.Combine(app.Dir, "new.info");
            // Export opens a save dialog, which is answered with the path of a new file.
            app.ChooseFile(app.Modal(() => App.Click(editor, "btnExport_Click")), exported);
            app.Finish();
            var info = JsonManager.ReadJsonFile(exported);
            Assert.Equal("N1", info.ModelType);
            Assert.Equal(new byte[4], info.Version);
            Assert.Empty(info.Faults);
            Assert.Empty(info.Ranges.Cast<object>().Concat(info.Enums).Concat(info.Strings).Concat(info.BytesGroups));
            // After an export, the settings point at the exported file.
            Assert.Equal(exported, Settings.Default.DeviceInfoFilePath);

            // Import fills the form back from the sample file, whose properties produce 14 rows in
            // pProperties.
            app.ChooseFile(app.Modal(() => App.Click(editor, "btnImport_Click")), path);
            app.Finish();
            app.Ui(() =>
            {
                Assert.Equal("M100", App.Get<TextBox>(editor, "txtModel").Text);
                Assert.Equal(14, App.Get<Panel>(editor, "pProperties").Controls.Count);
                editor.Close();
            });
        }

        [Fact]
        public void CancelAfterNewKeepsTheFile()
        {
            string path = app.NewInfoFile();
            var editor = Show(() => new DeviceConfigForm());
            app.Ui(() =>
            {
                App.Click(editor, "btnNew_Click");
                // New alone clears the path, before anything is saved.
                Assert.Equal("", Settings.Default.DeviceInfoFilePath);
                App.Click(editor, "btnCancel_Click");
                editor.Close();
            });
            // Cancel restores the path that was in use before New.
            Assert.Equal(path, Settings.Default.DeviceInfoFilePath);
        }

        /// <summary>
        /// Presses 添加 in the editor and fills in the property dialog.
        /// </summary>
        void AddProperty(Form editor, Action<AddPropertyForm> fill)
        {
            // The property dialog is modal. Setting DialogResult on it ends ShowDialog, which lets
            // the add handler continue and build the row.
            var frm = (AddPropertyForm)app.Modal(() => App.Click(editor, "btnAddProperty_Click"));
            app.Ui(() =>
            {
                fill(frm);
                frm.DialogResult = DialogResult.OK;
            });
            app.Finish();
        }

        [Fact]
        public void PropertiesOfEachKindAreAddedEditedAndDeleted()
        {
            app.NewInfoFile();
            var editor = Show(() => new DeviceConfigForm());
            // Starting from an empty device means IDs are handed out 1 to 6 in the order the
            // properties are added.
            app.Ui(() => App.Click(editor, "btnNew_Click"));
            AddProperty(editor, f => { f.PropertyType = PropertyType.Range; f.Description = "温度"; f.RangeFrom = 1; f.RangeTo = 9; f.RangeUnit = "℃"; });
            AddProperty(editor, f => { f.PropertyType = PropertyType.Enum; f.Description = "模式"; f.EnumValues = new List<ValueDescription> { new ValueDescription(0, "低"), new ValueDescription(5, "高") }; });
            AddProperty(editor, f => { f.PropertyType = PropertyType.Bool; f.Description = "电源"; f.TrueDesc = "开"; f.FalseDesc = "关"; });
            AddProperty(editor, f => { f.PropertyType = PropertyType.Bit; f.Description = "灯"; f.BitDescriptions = Enumerable.Range(0, 16).Select(i => "d" + i).ToList(); });
            AddProperty(editor, f => { f.PropertyType = PropertyType.String; f.Description = "名称"; });
            AddProperty(editor, f => { f.PropertyType = PropertyType.BytesGroup; f.BytesCount = 2; f.BytesGroupList = new List<BytesGroup> { new BytesGroup { Description = "a", From = 0, To = 3 }, new BytesGroup { Description = "b", From = 4, To = 11 } }; });

            var info = app.Ui(() => (DeviceInfo)App.Call(editor, "GetDeviceInfo"));
            var range = info.Ranges.Single();
            Assert.Equal(new object[] { 1, "温度", 1, 9, "℃" }, new object[] { range.ID, range.Description, range.From, range.To, range.Unit });
            // A Bool property is stored as a two-entry enum: 0 maps to the false text and 1 to the
            // true text.
            Assert.Equal(new[] { "2、模式:0:低,5:高", "3、电源:0:关,1:开" }, info.Enums.Where(e => e.ID < 4).Select(e => e.ID + "、" + e.Description + ":" + string.Join(",", e.List)));
            var bits = info.Enums.Where(e => e.ID == 4).ToList();
            // The Bit property's 16 descriptions become 8 enums named [0]灯 to [7]灯. Enum i maps 1
            // to description 2i and 0 to description 2i+1; for example, [1]灯 gives 1:d2,0:d3.
            Assert.Equal(Enumerable.Range(0, 8).Select(i => "[" + i + "]灯:1:d" + 2 * i + ",0:d" + (2 * i + 1)), bits.Select(e => e.Description + ":" + string.Join(",", e.List)));
            Assert.Equal("5、名称", info.Strings.Single().ID + "、" + info.Strings.Single().Description);
            var group = info.BytesGroups.Single();
            // The byte group keeps ID 6, 2 bytes, and its two ranges a 0-3 and b 4-11 exactly as
            // entered.
            Assert.Equal(new object[] { 6, 2, "a:0-3,b:4-11" }, new object[] { group.ID, group.BytesCount, string.Join(",", group.Groups.Select(g => g.Description + ":" + g.From + "-" + g.To)) });

            // Right-click edits a property in the same dialog, filled in.
            var rangeCtrl = app.Ui(() => App.Get<Panel>(editor, "pProperties").Controls.OfType<PropertyRangeCtrl>().Single(c => c.ID == 1));
            // A right-button mouse-up on a row's checkbox opens the add dialog again, filled in
            // for editing.
            var edit = (AddPropertyForm)app.Modal(() => App.Call(rangeCtrl, "chkDecription_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            app.Ui(() =>
            {
                Assert.Equal(new object[] { PropertyType.Range, "温度", 1, 9 }, new object[] { edit.PropertyType, edit.Description, edit.RangeFrom, edit.RangeTo });
                // Digits beyond an int read as 0 when the box is left.
                var from = App.Get<NumberTextBox>(edit, "txtFrom");
                from.Text = "99999999999";
                // OnLeave is called directly because the box never had focus in this test.
                App.Call(from, "OnLeave", EventArgs.Empty);
                Assert.Equal("0", from.Text);
                edit.RangeTo = 20;
                edit.DialogResult = DialogResult.OK;
            });
            app.Finish();
            app.Ui(() =>
            {
                // The edited To value is written back into the existing row control.
                Assert.Equal(20, rangeCtrl.To);
                var stringCtrl = App.Get<Panel>(editor, "pProperties").Controls.OfType<PropertyStringCtrl>().Single();
                App.Get<CheckBox>(stringCtrl, "chkDecription").Checked = true;
                // Delete removes only the checked rows, here the single string property.
                App.Click(editor, "btnDeleteProperty_Click");
                Assert.Empty(((DeviceInfo)App.Call(editor, "GetDeviceInfo")).Strings);
                editor.Close();
            });
        }

        [Fact]
        public void EnumValuesAreImportedFromGb2312Text()
        {
            var frm = Show(() => new AddPropertyForm());
            string good = Path.Combine(app.Dir, "good.txt");
            // The file is encoded in GB2312. A line may separate the value and its text with a
            // space or a full-width colon.
            File.WriteAllText(good, "0 关\r\n1：开\r\n", Encoding.GetEncoding("gb2312"));
            app.ChooseFile(app.Modal(() => App.Click(frm, "btnEnumImport_Click")), good);
            app.Finish();
            // Each EnumValues entry formats as value, colon, description.
            Assert.Equal("0:关,1:开", app.Ui(() => string.Join(",", frm.EnumValues)));

            string bad = Path.Combine(app.Dir, "bad.txt");
            // A line with no leading number is rejected as a format error.
            File.WriteAllText(bad, "开\r\n");
            app.ChooseFile(app.Modal(() => App.Click(frm, "btnEnumImport_Click")), bad);
            // The message box is found by its type name, MessageBoxForm.
            var box = App.WaitFor(() => app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")));
            Assert.Equal("文件格式错误！", app.MessageOf(box));
            // The failed import leaves the two values from the earlier import unchanged.
            Assert.Equal(2, app.Ui(() => frm.EnumValues.Count));
            app.Ui(() => frm.Close());
        }

        [Fact]
        public void ClosingSavesSettingsAndPropertyValues()
        {
            string path = app.NewInfoFile();
            var main = Show(() => new MainForm());
            app.Ui(() =>
            {
                var ctrls = App.Get<Panel>(main, "pProperties").Controls;
                ctrls.OfType<PropertyRangeCtrl>().Single(c => c.ID == 1).Value = 42;
                // The byte-group rows share ID 6 and are told apart by BytesGroup.From. Setting
                // the row that starts at 0 to 3 yields the saved 0x53, which carries 3 in its low
                // bits.
                ctrls.OfType<PropertyRangeCtrl>().Single(c => c.ID == 6 && c.BytesGroup.From == 0).Value = 3;
                ctrls.OfType<PropertyEnumCtrl>().Single(c => c.Description == "[2]灯").Value = 1;
                ctrls.OfType<PropertyStringCtrl>().Single().Value = "zz";
                App.Get<CheckBox>(main, "chkAutoReportAllProperties").Checked = true;
                App.Get<TextBox>(main, "txtScan").Text = "ssid1";
                // Closing the main window saves both the property values into the info file and
                // the settings.
                main.Close();
            });
            var info = JsonManager.ReadJsonFile(path);
            Assert.Equal(42, info.Ranges.Single().Value);
            Assert.Equal(0x53, info.BytesGroups.Single().Value);
            Assert.Equal(1, info.Enums.Single(e => e.Description == "[2]灯").Value);
            Assert.Equal("zz", info.Strings.Single().Value);
            // Reload drops the in-memory values and reads the stored settings back, which shows
            // they were saved on close.
            Settings.Default.Reload();
            Assert.True(Settings.Default.AutoReportAllProperties);
            Assert.Equal("ssid1", Settings.Default.ScanSSID);
            Assert.Equal(path, Settings.Default.DeviceInfoFilePath);
        }
    }
}
