namespace rentaLin.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("rentaLin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Lock_icon_14 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lock_icon_14", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Unlock_icon_14 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Unlock_icon_14", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap arrow_right_icon_16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right_icon_16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap cancel_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap checkmark_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap clipboard_copy_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("clipboard_copy_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap clipboard_past_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("clipboard_past_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap compare_left_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("compare_left_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap connect_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("connect_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap connected_icon__24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("connected_icon__24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap delete_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap disconnected_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("disconnected_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap doc_plus_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("doc_plus_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap download_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap export_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("export_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eye_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eye_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eye_off_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eye_off_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap fit_icon_241 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("fit_icon_241", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap folder_open_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_open_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap import_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("import_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap length_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("length_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap not_connected_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("not_connected_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap page_layout_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("page_layout_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap refresh_icon_14 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh_icon_14", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap refresh_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap save_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap skip_track_16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("skip_track_16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap sq_plus_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sq_plus_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap stairs_down_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("stairs_down_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap trash_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("trash_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap upload_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upload_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap wrench_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wrench_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap wrench_no_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wrench_no_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap wrench_yes_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wrench_yes_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap zoom_in_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("zoom_in_icon_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap zoom_out_icon_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("zoom_out_icon_24", resourceCulture))); }
        }

        internal static string defaultTables_de_DE {
            get { return ResourceManager.GetString("defaultTables_de_DE", resourceCulture); }
        }

        internal static string defaultTables_en_GB {
            get { return ResourceManager.GetString("defaultTables_en_GB", resourceCulture); }
        }

        internal static string PN_in_1_TCU {
            get { return ResourceManager.GetString("PN_in_1_TCU", resourceCulture); }
        }

        internal static string PN_out_1_TCU {
            get { return ResourceManager.GetString("PN_out_1_TCU", resourceCulture); }
        }
    }
}
