using System.Configuration;

namespace RENRIREN.My
{
    /// <summary>
    /// The application's settings. All of them are user-scoped, because the code writes every one
    /// it reads; Save stores them for the current user.
    /// </summary>
    internal sealed class MySettings : ApplicationSettingsBase
    {
        private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which loses
        /// sentinels such as "COMdefault" and "n/a"; a value assigned to itself is written as it is.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string BsName
        {
            get { return (string)this["BsName"]; }
            set { this["BsName"] = value; }
        }

        /// <summary>"COMdefault" means no connection has been saved yet.</summary>
        [UserScopedSetting(), DefaultSettingValue("COMdefault")]
        public string DefaultCom
        {
            get { return (string)this["DefaultCom"]; }
            set { this["DefaultCom"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string IPAddress
        {
            get { return (string)this["IPAddress"]; }
            set { this["IPAddress"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string LastTrxDumpDir
        {
            get { return (string)this["LastTrxDumpDir"]; }
            set { this["LastTrxDumpDir"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool BeaconSupport
        {
            get { return (bool)this["BeaconSupport"]; }
            set { this["BeaconSupport"] = value; }
        }

        /// <summary>"" means the Reports folder next to the exe.</summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string ReportRootDir
        {
            get { return (string)this["ReportRootDir"]; }
            set { this["ReportRootDir"] = value; }
        }

        /// <summary>"n/a" means no batch file folder has been chosen yet.</summary>
        [UserScopedSetting(), DefaultSettingValue("n/a")]
        public string BatchFilePath
        {
            get { return (string)this["BatchFilePath"]; }
            set { this["BatchFilePath"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string NIC
        {
            get { return (string)this["NIC"]; }
            set { this["NIC"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string User
        {
            get { return (string)this["User"]; }
            set { this["User"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Store
        {
            get { return (string)this["Store"]; }
            set { this["Store"] = value; }
        }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}
