namespace SPS_Simu.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SPS_Simu.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap arrow_bottom_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_bottom_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_bottom_rigth_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_bottom_rigth_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_left_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_left_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_right_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_right_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_top_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_top_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_top_left_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_top_left_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_top_right_icon_24 {
            get {
                object obj = ResourceManager.GetObject("arrow_top_right_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap auto_calc_icon_24 {
            get {
                object obj = ResourceManager.GetObject("auto_calc_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap br_down_icon_24 {
            get {
                object obj = ResourceManager.GetObject("br_down_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap broken_link_icon_16 {
            get {
                object obj = ResourceManager.GetObject("broken_link_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bug_icon_24 {
            get {
                object obj = ResourceManager.GetObject("bug_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap calendar_1_icon_24 {
            get {
                object obj = ResourceManager.GetObject("calendar_1_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cancel_icon_24 {
            get {
                object obj = ResourceManager.GetObject("cancel_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap chain_links_icon_16 {
            get {
                object obj = ResourceManager.GetObject("chain_links_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap chain_links_icon_161 {
            get {
                object obj = ResourceManager.GetObject("chain_links_icon_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap chart_line_icon_24 {
            get {
                object obj = ResourceManager.GetObject("chart_line_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap checkmark_icon_16 {
            get {
                object obj = ResourceManager.GetObject("checkmark_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap checkmark_icon_24 {
            get {
                object obj = ResourceManager.GetObject("checkmark_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clipboard_copy_icon_24 {
            get {
                object obj = ResourceManager.GetObject("clipboard_copy_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clipboard_cut_icon_24 {
            get {
                object obj = ResourceManager.GetObject("clipboard_cut_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clipboard_past_icon_24 {
            get {
                object obj = ResourceManager.GetObject("clipboard_past_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cogs_icon_24 {
            get {
                object obj = ResourceManager.GetObject("cogs_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap compare_icon_24 {
            get {
                object obj = ResourceManager.GetObject("compare_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap connect_icon_24 {
            get {
                object obj = ResourceManager.GetObject("connect_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap connected_icon__24 {
            get {
                object obj = ResourceManager.GetObject("connected_icon__24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete_icon_16 {
            get {
                object obj = ResourceManager.GetObject("delete_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete_icon_24 {
            get {
                object obj = ResourceManager.GetObject("delete_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap disconnect_icon_24 {
            get {
                object obj = ResourceManager.GetObject("disconnect_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap doc_empty_icon_24 {
            get {
                object obj = ResourceManager.GetObject("doc_empty_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap doc_export_icon_24 {
            get {
                object obj = ResourceManager.GetObject("doc_export_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap doc_import_icon_24 {
            get {
                object obj = ResourceManager.GetObject("doc_import_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap doc_minus_icon_24 {
            get {
                object obj = ResourceManager.GetObject("doc_minus_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap doc_plus_icon_24 {
            get {
                object obj = ResourceManager.GetObject("doc_plus_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dxf_open_icon_24 {
            get {
                object obj = ResourceManager.GetObject("dxf_open_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_icon_24 {
            get {
                object obj = ResourceManager.GetObject("export_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eye_icon_24 {
            get {
                object obj = ResourceManager.GetObject("eye_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eye_off_icon_24 {
            get {
                object obj = ResourceManager.GetObject("eye_off_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fit_icon_24 {
            get {
                object obj = ResourceManager.GetObject("fit_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string flags_sps_de_DE {
            get {
                return ResourceManager.GetString("flags_sps_de_DE", resourceCulture);
            }
        }

        internal static string flags_sps_en_GB {
            get {
                return ResourceManager.GetString("flags_sps_en_GB", resourceCulture);
            }
        }

        internal static string flags_sps_pl_PL {
            get {
                return ResourceManager.GetString("flags_sps_pl_PL", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folder_open_icon_24 {
            get {
                object obj = ResourceManager.GetObject("folder_open_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap font_italic_icon_24 {
            get {
                object obj = ResourceManager.GetObject("font_italic_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GB_VALVIMEX_klein_trans {
            get {
                object obj = ResourceManager.GetObject("GB_VALVIMEX_klein_trans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import_icon_24 {
            get {
                object obj = ResourceManager.GetObject("import_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap key_icon_24 {
            get {
                object obj = ResourceManager.GetObject("key_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap length_icon_24 {
            get {
                object obj = ResourceManager.GetObject("length_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap link_icon_24 {
            get {
                object obj = ResourceManager.GetObject("link_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap monitor_icon_24 {
            get {
                object obj = ResourceManager.GetObject("monitor_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap not_connected_icon_24 {
            get {
                object obj = ResourceManager.GetObject("not_connected_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap on_off_icon_24 {
            get {
                object obj = ResourceManager.GetObject("on_off_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap page_layout_icon_24 {
            get {
                object obj = ResourceManager.GetObject("page_layout_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pencil_icon_24 {
            get {
                object obj = ResourceManager.GetObject("pencil_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap play_icon_24 {
            get {
                object obj = ResourceManager.GetObject("play_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap refresh_icon_24 {
            get {
                object obj = ResourceManager.GetObject("refresh_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap save_icon_24 {
            get {
                object obj = ResourceManager.GetObject("save_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sq_minus_icon_24 {
            get {
                object obj = ResourceManager.GetObject("sq_minus_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sq_plus_icon_24 {
            get {
                object obj = ResourceManager.GetObject("sq_plus_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stairs_down_icon_24 {
            get {
                object obj = ResourceManager.GetObject("stairs_down_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stairs_up_icon_24 {
            get {
                object obj = ResourceManager.GetObject("stairs_up_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap stop_icon_24 {
            get {
                object obj = ResourceManager.GetObject("stop_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap trash_icon_24 {
            get {
                object obj = ResourceManager.GetObject("trash_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap undo_icon_24 {
            get {
                object obj = ResourceManager.GetObject("undo_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wrench_icon_24 {
            get {
                object obj = ResourceManager.GetObject("wrench_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wrench_no_icon_24 {
            get {
                object obj = ResourceManager.GetObject("wrench_no_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wrench_plus_2_icon_24 {
            get {
                object obj = ResourceManager.GetObject("wrench_plus_2_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wrench_yes_icon_24 {
            get {
                object obj = ResourceManager.GetObject("wrench_yes_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
