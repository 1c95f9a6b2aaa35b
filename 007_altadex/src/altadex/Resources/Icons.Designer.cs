namespace altadex.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Icons {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icons() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("altadex.Resources.Icons", typeof(Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap empty_50px {
            get {
                object obj = ResourceManager.GetObject("empty_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expand {
            get {
                object obj = ResourceManager.GetObject("expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap minimize {
            get {
                object obj = ResourceManager.GetObject("minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap minimize_top {
            get {
                object obj = ResourceManager.GetObject("minimize_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_jalneTix_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_jalneTix_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_rentaLin_100px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_rentaLin_100px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_rentaLin_400px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_rentaLin_400px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_rentaLin_50px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_rentaLin_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_jalneTix_TCU_Configurator_100px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_jalneTix_TCU_Configurator_100px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_jalneTix_TCU_Configurator_50px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_jalneTix_TCU_Configurator_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_jalneTix_TCU_Logging_100px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_jalneTix_TCU_Logging_100px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_jalneTix_TCU_Logging_50px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_jalneTix_TCU_Logging_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_Log_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_Log_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_Loop_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_Loop_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_Loop_Compensation_100px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_Loop_Compensation_100px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_Loop_Compensation_50px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_Loop_Compensation_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_PM_100px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_PM_100px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ProgrammIcon_PM_50px {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_PM_50px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_PM_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_PM_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_TelsaLix_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_TelsaLix_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon ProgrammIcon_TCU_64 {
            get {
                object obj = ResourceManager.GetObject("ProgrammIcon_TCU_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
