namespace tcu_log.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("tcu_log.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>The log_parameter table (XML) with the German index names.</summary>
        internal static string log_params_de_DE {
            get { return ResourceManager.GetString("log_params_de_DE", resourceCulture); }
        }

        /// <summary>The log_parameter table (XML) with the English index names.</summary>
        internal static string log_params_en_GB {
            get { return ResourceManager.GetString("log_params_en_GB", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh_icon_14 {
            get {
                object obj = ResourceManager.GetObject("refresh_icon_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
