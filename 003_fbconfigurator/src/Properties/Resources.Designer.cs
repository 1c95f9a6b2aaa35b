namespace fb_configurator.Properties {
    using System;

    /// <summary>Strongly typed access to the resources of this program (Resources.resx).</summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("fb_configurator.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap checkmark_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("checkmark_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap connect_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("connect_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap connected_icon__24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("connected_icon__24", Culture); } }
        internal static global::System.Drawing.Bitmap delete_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap disconnected_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("disconnected_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap download_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("download_24", Culture); } }
        internal static global::System.Drawing.Bitmap eye_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("eye_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap fit_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("fit_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap folder_open_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_open_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap import_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap monitor_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("monitor_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap not_connected_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("not_connected_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap page_layout_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("page_layout_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap printer_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("printer_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap sq_plus_icon_invers { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sq_plus_icon_invers", Culture); } }
        internal static global::System.Drawing.Bitmap trash_icon_24 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("trash_icon_24", Culture); } }
        internal static global::System.Drawing.Bitmap Fernbedienung_Layout_2018_09_17_415x931 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Fernbedienung_Layout_2018_09_17_415x931", Culture); } }
        internal static string defaultTables_de_DE { get { return ResourceManager.GetString("defaultTables_de_DE", Culture); } }
        internal static string defaultTables_en_GB { get { return ResourceManager.GetString("defaultTables_en_GB", Culture); } }
    }
}
