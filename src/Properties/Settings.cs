/*
 * Provides typed, user-scoped settings. Each property reads or writes an entry through the
 * ApplicationSettingsBase indexer, keyed by the property's own name, so the indexer string and the
 * property name must match. Default is the one instance that the whole program shares, so every
 * form reads the same values, and Save keeps them for the next run.
 */
using System.Configuration;

namespace WiFiModuleProtocolTester.Properties
{
    /// <summary>
    /// 上位机的用户设置，Save() 后下次启动时读回
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its indexer can be used from more than one
        /// thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PortName
        {
            get { return (string)this["PortName"]; }
            set { this["PortName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("9600")]
        public int Baudrate
        {
            // The settings system converts the default text "9600" to the property's int type, so
            // this cast unboxes an int.
            get { return (int)this["Baudrate"]; }
            set { this["Baudrate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ScanSSID
        {
            get { return (string)this["ScanSSID"]; }
            // The tests show the main window's scan text box stored here when that window closes.
            set { this["ScanSSID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowHeartbeat
        {
            get { return (bool)this["ShowHeartbeat"]; }
            set { this["ShowHeartbeat"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PropertyNeedNotChange
        {
            get { return (bool)this["PropertyNeedNotChange"]; }
            set { this["PropertyNeedNotChange"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoReportAllProperties
        {
            get { return (bool)this["AutoReportAllProperties"]; }
            // The main window's check box of the same name is stored here when the window closes,
            // as a test below checks after Reload.
            set { this["AutoReportAllProperties"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoReportModelInfo
        {
            get { return (bool)this["AutoReportModelInfo"]; }
            set { this["AutoReportModelInfo"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DeviceInfoFilePath
        {
            // Empty by default. New in the editor clears it and Cancel restores it, Export sets it
            // to the exported file, and MainForm loads the file it names.
            get { return (string)this["DeviceInfoFilePath"]; }
            set { this["DeviceInfoFilePath"] = value; }
        }
    }
}
