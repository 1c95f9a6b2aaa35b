namespace rentaLin.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Upgrade {
            get { return ((bool)(this["Upgrade"])); }
            set { this["Upgrade"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lang {
            get { return ((string)(this["lang"])); }
            set { this["lang"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font fontGrid {
            get { return ((global::System.Drawing.Font)(this["fontGrid"])); }
            set { this["fontGrid"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font fontControls {
            get { return ((global::System.Drawing.Font)(this["fontControls"])); }
            set { this["fontControls"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showEmptySegs {
            get { return ((bool)(this["showEmptySegs"])); }
            set { this["showEmptySegs"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool onlyOneTcu {
            get { return ((bool)(this["onlyOneTcu"])); }
            set { this["onlyOneTcu"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pnSlaveInterface {
            get { return ((string)(this["pnSlaveInterface"])); }
            set { this["pnSlaveInterface"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int simuSpeed {
            get { return ((int)(this["simuSpeed"])); }
            set { this["simuSpeed"] = value; }
        }
    }
}
