/*
 * Builds protocol frames for a chosen message type and shows them in dataParser1, or shows a frame
 * typed in as hex bytes. The combo box lists the message types. Picking one shows the matching
 * input panel, resizes the form and calls PrivateCreateData, which reads the panel values through
 * the properties, asks protocol3 for the bytes and hands them to dataParser1.Data. Callers set
 * values, Properties or Faults and then call CreateData, while Platform puts one platform info
 * type at the front of the list. Closing only hides the form, so the same instance keeps its state
 * between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    public partial class ProtocolParser : Form
    {
        public ProtocolParser()
        {
            InitializeComponent();

            MsgTypeList.Add(Tuple.Create(MsgType.PostStatus, "上报状态"));
            MsgTypeList.Add(Tuple.Create(MsgType.ReportFault, "上报故障"));
            MsgTypeList.Add(Tuple.Create(MsgType.Acts, "云菜谱上报"));
            MsgTypeList.Add(Tuple.Create(MsgType.SSID, "产测"));
            MsgTypeList.Add(Tuple.Create(MsgType.Cfgnet, "开始配网"));
            MsgTypeList.Add(Tuple.Create(MsgType.QuitCfgnet, "退出配网"));
            MsgTypeList.Add(Tuple.Create(MsgType.NetTime, "网络时间"));
            MsgTypeList.Add(Tuple.Create(MsgType.Reset, "恢复出厂设置"));
            MsgTypeList.Add(Tuple.Create(MsgType.Test, "通讯测试"));

            cmbMsgType.DisplayMember = "Item2";
            cmbMsgType.ValueMember = "Item1";
            // skip is raised because assigning DataSource fires SelectedIndexChanged, and no frame
            // should be built while the form is still being set up. The handler still hides the
            // panels and sizes the form during this step.
            skip = true;
            cmbMsgType.DataSource = MsgTypeList;
            // Clearing the selection leaves no message type chosen, so every type panel stays
            // hidden until the user or a caller picks one.
            cmbMsgType.SelectedIndex = -1;
            skip = false;

            cmbActsStatus.ValueMember = "Item1";
            cmbActsStatus.DisplayMember = "Item2";
            cmbActsStatus.DataSource = Program.ActsStatusList;
        }

        /// <summary>
        /// Cancelling and hiding keeps the instance and its field values alive, so a later
        /// CreateData can show it again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            base.OnClosing(e);
        }


        /// <summary>
        /// The entries follow the same index order as the panels and msgTypes in the Platform
        /// setter (0 model info, 1 Gome, 2 Wechat, 3 JD). The static tuples are initialised before
        /// any instance exists, so none of these entries is null.
        /// </summary>
        Tuple<MsgType, string>[] Platforms = new Tuple<MsgType, string>[] { 
            nordano, 
            gome,
            wechat,
            jd
        };

        static Tuple<MsgType, string> nordano = Tuple.Create(MsgType.ModelInfo, "设备信息");
        static Tuple<MsgType, string> gome = Tuple.Create(MsgType.Gome, "设备信息");
        static Tuple<MsgType, string> wechat = Tuple.Create(MsgType.Wechat, "设备信息");
        static Tuple<MsgType, string> jd = Tuple.Create(MsgType.JD, "设备信息");

        /// <summary>
        /// value is a platform index from 0 to 3. Any other value, such as the initial -1, hides
        /// all four info panels and removes all four platform types from the list.
        /// </summary>
        public int Platform
        {
            get
            {
                return platform;
            }
            set
            {
                platform = value;
                var panels = new Panel[]
                {
                    pModel,
                    pGome,
                    pWechat,
                    pJD
                };
                for (int i = 0; i < 4; i++)
                {
                    panels[i].Visible = (i == value);
                }

                var msgTypes = new[]
                {
                    MsgType.ModelInfo,
                    MsgType.Gome,
                    MsgType.Wechat,
                    MsgType.JD
                };
                for (int i = 0; i < 4; i++)
                {
                    if (i == value)
                    {
                        // The type is inserted only when it is absent, so setting the same
                        // platform twice does not duplicate the entry. It goes to index 0, ahead
                        // of the nine generic types.
                        if (MsgTypeList.Find(a => a.Item1 == msgTypes[value]) == null)
                            MsgTypeList.Insert(0, Platforms[value]);
                    }
                    else
                    {
                        MsgTypeList.RemoveAll(a => a.Item1 == msgTypes[i]);
                    }
                }
                // List<T> raises no change events, so the combo box only sees the insert or
                // removal after DataSource is cleared and assigned again. This rebinding is not
                // guarded by skip, so any selection change it raises goes through the normal
                // handler.
                cmbMsgType.DataSource = null;
                cmbMsgType.DisplayMember = "Item2";
                cmbMsgType.ValueMember = "Item1";
                cmbMsgType.DataSource = MsgTypeList;
            }
        }
        /// <summary>
        /// Holds the (type, label) pairs bound to cmbMsgType: the nine generic types from the
        /// constructor, plus at most one platform info type at the front.
        /// </summary>
        List<Tuple<MsgType, string>> MsgTypeList = new List<Tuple<MsgType, string>>();

        Protocol3 protocol3 = new Protocol3();
        bool skip = false;
        /// <summary>
        /// This stays -1 until the Platform property is set, and -1 matches no platform index.
        /// </summary>
        int platform = -1;

        public MsgType MsgType
        {
            get
            {
                // Unboxing a null SelectedValue throws, so this getter needs a selected item.
                return (MsgType)cmbMsgType.SelectedValue;
            }
            set
            {
                cmbMsgType.SelectedValue = value;
            }
        }

        public int MsgSN
        {
            // The range is 0 to 255, as set on txtMsgSN. Setting a value outside that range makes
            // NumericUpDown throw.
            get { return (int)txtMsgSN.Value; }
            set { txtMsgSN.Value = value; }
        }

        public string ModelType
        {
            get { return txtModel.Text; }
            set { txtModel.Text = value; }
        }

        public string ModelPin
        {
            get { return txtModelpin.Text; }
            set { txtModelpin.Text = value; }
        }

        public string Version
        {
            get { return txtVersion.Text; }
            set { txtVersion.Text = value; }
        }

        public string GomeType
        {
            get { return txtGOMEModel.Text; }
            set { txtGOMEModel.Text = value; }
        }

        public string GomePin
        {
            get { return txtGOMEModelpin.Text; }
            set { txtGOMEModelpin.Text = value; }
        }

        public string Wechat
        {
            get { return txtWechatType.Text; }
            set { txtWechatType.Text = value; }
        }

        public string JD_UUID
        {
            get { return txtJDUUID.Text; }
            set { txtJDUUID.Text = value; }
        }

        public int ActsStatus
        {
            get { return (int)(ActsStatus)cmbActsStatus.SelectedValue; }
            // The list values are boxed ActsStatus values, so the int is cast back to the enum
            // first. A plain boxed int would not match any of them.
            set { cmbActsStatus.SelectedValue = (ActsStatus)value; }
        }

        public int ActsStep
        {
            // Empty, non-numeric or overflowing text yields 0. For example "12" gives 12, and ""
            // or "99999999999" gives 0.
            get { int result; int.TryParse(txtActsStep.Text, out result); return result; }
            set { txtActsStep.Text = value.ToString(); }
        }

        public int ActsID
        {
            get { int result; int.TryParse(txtActsID.Text, out result); return result; }
            set { txtActsID.Text = value.ToString(); }
        }

        public int ActsLeft
        {
            get { int result; int.TryParse(txtActsLeft.Text, out result); return result; }
            set { txtActsLeft.Text = value.ToString(); }
        }

        public string SSID
        {
            get { return txtScan.Text; }
            set { txtScan.Text = value; }
        }

        IEnumerable<DeviceProperty> properties;
        public IEnumerable<DeviceProperty> Properties { get => properties; set => properties = value; }

        byte[] faults;
        public byte[] Faults { get => faults; set => faults = value; }

        #region methods

        /// <summary>
        /// Shows the hidden form first, so the caller gets a visible result.
        /// </summary>
        public void CreateData(MsgType msgType)
        {
            if (!Visible)
                Show();
            PrivateCreateData(msgType);
        }

        void PrivateCreateData(MsgType msgType)
        {
            // Unchecking switches the form back from hex input to message-type mode. This matters
            // only when the box was checked.
            chk.Checked = false;
            // Changing the selection raises cmbMsgType_SelectedIndexChanged, which updates the
            // panels and size and builds the frame once more. That second pass sets the same
            // value, so it does not recurse again.
            this.MsgType = msgType;
            byte[] bytes = null;
            switch (msgType)
            {
                case MsgType.ModelInfo:
                    bytes = protocol3.GetDeviceInfoData(this.ModelType, this.ModelPin, this.Version);
                    break;
                case MsgType.Gome:
                    bytes = protocol3.GetGomeModelData(this.GomeType, this.GomePin);
                    break;
                case MsgType.Wechat:
                    bytes = protocol3.GetWechatData(this.Wechat);
                    break;
                case MsgType.JD:
                    bytes = protocol3.GetJD_UUIDData(this.JD_UUID);
                    break;
                case MsgType.PostStatus:
                    bytes = protocol3.GetPostStatusData(this.Properties);
                    break;
                case MsgType.ReportFault:
                    bytes = protocol3.GetReportFaultData(this.Faults);
                    break;
                case MsgType.Acts:
                    bytes = protocol3.GetAtsPostData(this.ActsStatus, this.ActsStep, this.ActsID, this.ActsLeft);
                    break;
                case MsgType.SSID:
                    bytes = protocol3.GetScanData(this.SSID);
                    break;
                case MsgType.Cfgnet:
                    bytes = protocol3.GetNetCfgData();
                    break;
                case MsgType.QuitCfgnet:
                    bytes = protocol3.GetNetCfgQuitData();
                    break;
                case MsgType.NetTime:
                    bytes = protocol3.GetNetTimeData();
                    break;
                case MsgType.Reset:
                    bytes = protocol3.GetResetData();
                    break;
                case MsgType.Test:
                    bytes = protocol3.GetTestData();
                    break;
                // Any type not handled above leaves bytes null, so dataParser1 gets null data.
                default:
                    break;
            }
            this.dataParser1.Data = bytes;
        }

        #endregion

        #region events

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The input is space-separated hex bytes. For example, "AA 0f 5" becomes {0xAA, 0x0F,
            // 0x05}. Repeated spaces are ignored, and empty input gives an empty array. A token
            // that is not hex or is above FF is no frame, so nothing is drawn.
            string[] strs = this.txtData.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Every token is validated before any is parsed, so byte.Parse cannot throw here.
            this.dataParser1.Data = strs.All(s => byte.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out _)) ?
                strs.Select(s => byte.Parse(s, System.Globalization.NumberStyles.HexNumber)).ToArray() : null;
        }

        private void cmbMsgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panels and form size follow the selection even when skip is set or nothing is
            // selected. A null selection hides all six panels.
            SetPanelVisible(cmbMsgType.SelectedValue as MsgType?);
            SetFormSize();

            if (skip)
                return;
            if (cmbMsgType.SelectedValue == null)
                return;
            MsgType msgType = (MsgType)cmbMsgType.SelectedValue;
            PrivateCreateData(msgType);
        }

        void SetFormSize()
        {
            // The form height follows pPanel, which grows and shrinks with its visible panels. If
            // its bottom edge is at 360, the form becomes 408 tall.
            int height = pPanel.Bottom + 48;
            this.MinimumSize = new Size(this.MinimumSize.Width, height);
            // Setting the minimum and maximum heights to the same value locks the height. The user
            // can change only the width, up to the primary screen's working area.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, height);
            this.Height = height;
        }

        void SetPanelVisible(MsgType? value)
        {
            pModel.Visible = value.HasValue && value.Value == MsgType.ModelInfo;
            pGome.Visible = value.HasValue && value.Value == MsgType.Gome;
            pWechat.Visible = value.HasValue && value.Value == MsgType.Wechat;
            pJD.Visible = value.HasValue && value.Value == MsgType.JD;
            pActs.Visible = value.HasValue && value.Value == MsgType.Acts;
            pSSID.Visible = value.HasValue && value.Value == MsgType.SSID;
        }

        private void ProtocolParser_Shown(object sender, EventArgs e)
        {
            SetFormSize();
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (chk.Checked)
            {
                // Clearing the selection goes through cmbMsgType_SelectedIndexChanged, which hides
                // every panel and shrinks the form. No frame is built because the selection is
                // null. Unchecking later does not restore the old selection.
                cmbMsgType.SelectedIndex = -1;
                cmbMsgType.Enabled = false;
                txtMsgSN.Enabled = false;
                txtData.Enabled = true;
                btnCreate.Enabled = true;
            }
            else
            {
                cmbMsgType.Enabled = true;
                txtMsgSN.Enabled = true;
                txtData.Enabled = false;
                btnCreate.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the frame for the current selection and does nothing while hex mode has the
        /// selection cleared.
        /// </summary>
        private void txtMsgSN_ValueChanged(object sender, EventArgs e)
        {
            if (cmbMsgType.SelectedValue == null)
                return;
            PrivateCreateData((MsgType)cmbMsgType.SelectedValue);
        }

        private void txtActsStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace ('\b') reach the three Acts text boxes. Pasted text is not
            // filtered, which is why the getters fall back to 0.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// This handler is wired to the status combo and to the three Acts text boxes. Any edit
        /// builds a new Acts frame and switches the selected type to Acts.
        /// </summary>
        private void txtActsStatus_TextChanged(object sender, EventArgs e)
        {
            PrivateCreateData(MsgType.Acts);
        }
        #endregion

        /// <summary>
        /// These fields hold the controls that InitializeComponent creates and lays out. The
        /// properties above read and write their values.
        /// </summary>
        private DataParser dataParser1;
        private TextBox txtData;
        private Button btnCreate;
        private FlowLayoutPanel pPanel;
        private ComboBox cmbMsgType;
        private NumericUpDown txtMsgSN;
        private Panel pModel;
        private TextBox txtModel;
        private Label label9;
        private TextBox txtModelpin;
        private Label label8;
        private TextBox txtVersion;
        private Label label6;
        private Panel pGome;
        private TextBox txtGOMEModel;
        private Label label12;
        private TextBox txtGOMEModelpin;
        private Label label11;
        private Panel pWechat;
        private TextBox txtWechatType;
        private Label label13;
        private Panel pJD;
        private TextBox txtJDUUID;
        private Label label14;
        private Panel pActs;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private TextBox txtActsStep;
        private TextBox txtActsID;
        private TextBox txtActsLeft;
        private Panel pSSID;
        private TextBox txtScan;
        private Label label10;
        private Label label1;
        private Label label2;
        private CheckBox chk;
        private ComboBox cmbActsStatus;
    }
}
