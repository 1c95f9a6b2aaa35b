namespace ProfinetSlave.Properties {
    /// <summary>
    /// Settings of the Profinet device: the pcap adapter last used and the timing of the
    /// ApplicationReady control request to the controller.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SelectedAdapterIndex {
            get { return ((int)(this["SelectedAdapterIndex"])); }
            set { this["SelectedAdapterIndex"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int DefaultTimeoutMs {
            get { return ((int)(this["DefaultTimeoutMs"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int DefaultRetries {
            get { return ((int)(this["DefaultRetries"])); }
        }
    }
}
