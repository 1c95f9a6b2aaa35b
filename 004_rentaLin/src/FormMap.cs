/*
 * Fields and computed properties of a Windows Forms window that shows a zoomable, scrollable map
 * in a PictureBox (panel_map) hosted in a scrolling panel (panel_ref), with side panels, grids and
 * menus around it. The view properties turn pixel scroll offsets and control sizes into fractions
 * and back, so a zoom level or scroll position can be kept as a ratio that does not depend on the
 * current window size. Shared state lives in plain fields: mouse-interaction flags, the clip
 * rectangles behind the minimap ratios, typed tables from DS, a background thread with its status,
 * and three public communication objects. Connection state is not stored in a field of its own; it
 * is read back from the colour of a status-strip label. The Listing region declares the controls
 * that the other members of the partial class read and drive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using IO = System.IO;

using SPS_Simu;
using DS = rentaLin.DS;

using System.Runtime.CompilerServices;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        /// <summary>
        /// Helper windows and objects. Like every reference field here, they stay null until
        /// assigned, so any code that reaches them before that point gets a NullReferenceException.
        /// </summary>
        FormSpyMain formProcessData;
        ConsoleWrite consoleWrite;
        ShowHideSPS spsShowHide;

        //==================================================== Flags
        Rectangle selectingRect = new Rectangle();
        /// <summary>
        /// Interaction flags shared by the mouse, drawing and editing members. All of them start
        /// false as field defaults, so the form opens idle, with no drawing, selecting, clipping or
        /// text editing under way.
        /// </summary>
        bool drawing, mouse_moving, selecting, moveByMouse, stopTimer, clipping_mode, clipping, text_filling, editing_txt;
        /// <summary>
        /// Public so other classes can reach the TCP server. It stays null until assigned, so
        /// callers must check it before use.
        /// </summary>
        public tcp_server.TCPServerSPS tcp;

        /// <summary>
        /// Public handle to the ProfinetSlave object. It is null until assigned, like the TCP and
        /// UDP fields beside it.
        /// </summary>
        public ProfinetSlave.CProfinetSlave pn_slave;

        /// <summary>
        /// Public UDP vehicle simulation object. It stays null until created, so every access needs
        /// a null check.
        /// </summary>
        public UdpVehicleSimu udp_vehicles;

        bool bWatchCoupling;

        /// <summary>
        /// Anchor point for a mouse move. Being a struct it defaults to (0,0), not to an "unset"
        /// marker, so an uninitialised start cannot be told from a real click at the origin.
        /// </summary>
        Point mm_start;
        /// <summary>
        /// Two clip rectangles. ratio_minimap and minimap_zoom read their widths, so changing
        /// either one changes both derived values right away.
        /// </summary>
        Rectangle clip, clip_new;
        /// <summary>
        /// Flag forms for the command and status words, taken from the SPS_Simu namespace.
        /// </summary>
        SPS_Simu.FormFlags ff_Cmd, ff_Status;

        /// <summary>
        /// Grid cells remembered for the command and status values. They are references to live
        /// cells, so they become stale if the grid rows are rebuilt.
        /// </summary>
        DataGridViewCell currentCmd, currentStatus;
        /// <summary>
        /// Public reference to the text box that is currently active, so other classes can read or
        /// redirect it.
        /// </summary>
        public TextBox act_textbox;
        bool canEdit, canEditIndextables;
        int tab_group_len;
        bool paint_new;
        /// <summary>
        /// Earlier zoom ratio. It defaults to 0.0 until a value is assigned, so any division by it
        /// before then gives infinity or NaN instead of an exception.
        /// </summary>
        double ratio_old;

        /// <summary>
        /// First of two segments handled together by the border-move feature; its companion is
        /// borderMove2.
        /// </summary>
        CSegment borderMove1;

        CSegment borderMove2;
        
        /// <summary>
        /// Typed tcu tables from the DS dataset. The _temp copy is a separate table, so edits to it
        /// do not show in tcuDT until they are copied over.
        /// </summary>
        DS.tcuDataTable tcuDT, tcuDT_temp;
        DS.fzDataTable vehDT_temp;
        DataGridView listGrid;
        int veh_cnt_current;
        Panel plant_panel;

        bool show_empty;
        VehInfoBox veh_current;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool first_zero;
        dravivio.S_params pars;
        bool processing_data, stayZooming;

        SPS_Simu.DSet spsDS;

        /// <summary>
        /// Simulated command, state and error values, each limited to 0–255 by the byte type and 0
        /// by default.
        /// </summary>
        byte mcu_simu_cmd, mcu_simu_state, mcu_simu_err;

        DS.tcuRow mcuRow;

        /// <summary>
        /// Background thread with its completion flag and status code. These fields are plain and
        /// not synchronised, so the UI side only sees what the thread has written at the moments it
        /// reads them.
        /// </summary>
        bool adsThreadDone;
        int adsStatus;
        Thread adsThread;

        bool bPNconnected;

        bool bInEditMode;
        public CSegment actSeg;

        CSegment segBounded;
        /// <summary>
        /// Segment and SEGSTATE kept as a pair, so they should be set and cleared together.
        /// </summary>
        SEGSTATE stateBounded;

        Panel panel_block;
        private FormTabellen mainForm;
        /// <summary>
        /// Scroll offset kept as a Point. It defaults to (0,0), which is the top-left of the scroll
        /// range.
        /// </summary>
        private Point autoScroll;

        bool bRefreshVehList;

        /// <summary>
        /// Count or code of consistency faults. As an int it starts at 0.
        /// </summary>
        int consistancy_fault;

        private bool bMovingPanel;

        private DS.fzRow rowEditing;
        private CMovingSegments movingSegs;

        private CSegment stoppPointSeg;

        /// <summary>
        /// Stop flag. It starts false, so nothing is stopped until some member sets it.
        /// </summary>
        private bool bStop;
        #region DllImports

        /// <summary>
        /// P/Invoke binding to the Win32 LockWindowUpdate function. A non-zero handle stops that
        /// window from redrawing, and IntPtr.Zero unlocks it. Only one window can be locked at a
        /// time. The DLL is resolved on first call, so the declaration alone does not fail on other
        /// platforms, and the wrapper's &amp;&amp; skips the call there and returns false.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "LockWindowUpdate")]
        static extern bool LockWindowUpdateWin(IntPtr hWndLock);
        // user32 exists on Windows only; elsewhere the lock is left out.
        static bool LockWindowUpdate(IntPtr hWndLock) { return Environment.OSVersion.Platform == PlatformID.Win32NT && LockWindowUpdateWin(hWndLock); }
        #endregion
        /// <summary>
        /// True only while the status label's background is exactly Color.Green. Any other colour,
        /// including one set just for display, counts as disconnected.
        /// </summary>
        bool connected { get { return lbl_ads_icon.BackColor == Color.Green ; } }

        /// <summary>
        /// Minimap scale, corrected for the current clip size. When clip_new and clip differ in
        /// width, the stored ratio is scaled by clip_new.Width / clip.Width; for example, 0.5 with
        /// widths 300 and 200 gives 0.75. When the widths match, the stored value is returned
        /// unchanged.
        /// </summary>
        double ratio_minimap
        {
            // The width comparison runs before the division, so a zero clip.Width together with an
            // equal zero clip_new.Width takes the plain branch and never divides.
            get { if (clip_new.Width != clip.Width) { return _ratio_minimap * clip_new.Width / clip.Width; } else { return _ratio_minimap; } }
            // The setter stores the raw value. The width correction applies only on read, so
            // reading back after a write can return a different number.
            set { _ratio_minimap = value; }
        }
        /// <summary>
        /// Map offset as an int. The cast from decimal drops any fractional part, so 2.9 becomes 2.
        /// </summary>
        public int offset_map { get { return (int)num_offset_map.Value; } }
        /// <summary>
        /// The setter keeps the exact value in _ratio_map but clamps what num_ratio shows to the
        /// control's Minimum and Maximum. With Maximum 10, setting 12 stores 12 and displays 10.
        /// Assigning num_ratio.Value can raise its ValueChanged event.
        /// </summary>
        public double ratio_map { get { return _ratio_map; } set { _ratio_map = value; num_ratio.Value = value > (double)num_ratio.Maximum ? num_ratio.Maximum : value < (double)num_ratio.Minimum ? num_ratio.Minimum : (decimal)value; } }
        /// <summary>
        /// Live mode means process data is running while the virtin menu entry is unchecked.
        /// Checking that entry turns live mode off even while processing continues.
        /// </summary>
        bool bInLiveMode { get { return processing_data && !menu_virtin_activate.Checked; } }
        /// <summary>
        /// Aspect ratio of the visible panel: 800×400 gives 2.0. With a height of 0 the double
        /// division yields infinity or NaN rather than throwing.
        /// </summary>
        double map_resolution { get { return (double)panel_ref.Width / (double)panel_ref.Height; } }
        /// <summary>
        /// Horizontal scroll position as a fraction of the map width. AutoScrollPosition reads back
        /// negative but must be set with positive values, which is why X is negated on read and Y
        /// on write. Example: scrolled 300 px into a 1200 px map reads 0.25, and writing 0.25
        /// scrolls back to 300. If the map is no wider than the panel, the setter scrolls to 0.
        /// </summary>
        double map_h_scroll_ratio { get { return (-(double)panel_ref.AutoScrollPosition.X) / ((double)panel_map.Width); } set { var r = panel_map.Width > panel_ref.Width ? -(double)panel_map.Width * value: 0.0; panel_ref.AutoScrollPosition = new Point((int)-r, -panel_ref.AutoScrollPosition.Y); } }
        /// <summary>
        /// Fraction of the map width that is visible. Writing it resizes panel_map: a panel 800
        /// wide with value 0.5 makes the map 1600 wide, so smaller values zoom in.
        /// </summary>
        double map_h_ratio { get { return ((double)panel_ref.Width / (double)panel_map.Width); } set { panel_map.Width = (int)((double)panel_ref.Width / value); } }
        /// <summary>
        /// Vertical counterpart of map_h_scroll_ratio. The current X is negated so the horizontal
        /// position is kept. The target Y is panel_map.Height × value, or 0 when the map is no
        /// taller than the panel.
        /// </summary>
        double map_v_scroll_ratio { get { return (-(double)panel_ref.AutoScrollPosition.Y) / ((double)panel_map.Height); } set { panel_ref.AutoScrollPosition = new Point(-panel_ref.AutoScrollPosition.X, (int)(panel_map.Height > panel_ref.Height ? ((double)panel_map.Height * value) : 0.0)); } }

        /// <summary>
        /// Visible fraction of the map height. Writing it sets panel_map.Height to panel_ref.Height
        /// / value; for example, 600 with 0.25 gives 2400.
        /// </summary>
        double map_v_ratio { get { return ((double)panel_ref.Height / panel_map.Height); } set { panel_map.Height = (int)((double)panel_ref.Height / value); } }
        /// <summary>
        /// Clip width per minimap pixel: a 1000-wide clip in a 250-wide minimap gives 4.0. It
        /// changes whenever clip or the minimap panel is resized.
        /// </summary>
        double minimap_zoom { get { return (double)clip.Width / (double)panel_minimap.Width; } }

        #region Listing
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public typed dataset that the binding sources and grids in this listing draw from.
        /// </summary>
        public DS dS;
        /// <summary>
        /// Scrolling host of the map. Its client size and AutoScrollPosition are the reference
        /// against which every map_* ratio property is measured.
        /// </summary>
        public System.Windows.Forms.Panel panel_ref;
        private System.Windows.Forms.TextBox txt_block;
        private System.Windows.Forms.TextBox txt_flag_hex;
        private System.Windows.Forms.TextBox txt_id_distance;
        private System.Windows.Forms.TextBox txt_id_v_axis3;
        private System.Windows.Forms.TextBox txt_id_v_axis2;
        private System.Windows.Forms.TextBox txt_id_v_axis1;
        private System.Windows.Forms.TextBox txt_id_pos_axis3;
        private System.Windows.Forms.TextBox txt_id_pos_axis2;
        private System.Windows.Forms.TextBox txt_n3;
        private System.Windows.Forms.TextBox txt_n2;
        private System.Windows.Forms.TextBox txt_p1;
        private System.Windows.Forms.TextBox txt_n1;
        private System.Windows.Forms.TextBox txt_p3;
        private System.Windows.Forms.TextBox txt_p2;
        private System.Windows.Forms.TextBox txt_laenge;
        private System.Windows.Forms.TextBox txt_pos_pt;
        private System.Windows.Forms.TextBox txt_end;
        private System.Windows.Forms.TextBox txt_start;
        private System.Windows.Forms.Label lbl_block;
        private System.Windows.Forms.Label lbl_flag;
        private System.Windows.Forms.Label lbl_gap;
        private System.Windows.Forms.Label lbl_v3;
        private System.Windows.Forms.Label lbl_v2;
        private System.Windows.Forms.Label lbl_v1;
        private System.Windows.Forms.Label lbl_idx_pos3;
        private System.Windows.Forms.Label lbl_idx_pos2;
        private System.Windows.Forms.Label lbl_pospt;
        private System.Windows.Forms.Label lbl_end;
        private System.Windows.Forms.Label lbl_start;
        private System.Windows.Forms.Label lbl_no;
        private System.Windows.Forms.Label lbl_length;
        private altadex.DropDownPanel panel_segment;
        public System.Windows.Forms.Button btn_fit;
        /// <summary>
        /// Source of offset_map. Its Minimum, Maximum and DecimalPlaces limit what that property
        /// can return.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_offset_map;
        /// <summary>
        /// Zoom display. ratio_map clamps writes to this control's range, so the control can show a
        /// different value from _ratio_map.
        /// </summary>
        public System.Windows.Forms.NumericUpDown num_ratio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_zoom_in;
        private System.Windows.Forms.Button btn_zoom_out;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Button btn_refresh;
        public System.Windows.Forms.Button btn_edit_mode_stop;
        public System.Windows.Forms.Button btn_edit_mode_start;
        private System.Windows.Forms.DataGridView grid_veh;
        private System.Windows.Forms.BindingSource fzBindingSource;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button btn_live_stop;
        public System.Windows.Forms.Button btn_live_start;
        /// <summary>
        /// The System.Windows.Forms timers in this listing raise Tick on the UI thread, so their
        /// handlers may touch controls directly, but a slow handler blocks the UI.
        /// </summary>
        private System.Windows.Forms.Timer ton_process_data;
        private System.Windows.Forms.Timer init_timer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_edit;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_mode_start;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_mode_stop;
        /// <summary>
        /// Minimap panel. Its Width is the divisor in minimap_zoom, so a zero width gives infinity
        /// there.
        /// </summary>
        private altadex.DropDownPanel panel_minimap;
        private altadex.DropDownPanel panel_fz;
        private System.Windows.Forms.Label lbl_tcu;
        private System.Windows.Forms.TextBox txt_tcu_no;
        private System.Windows.Forms.ToolStripMenuItem menu_view;
        private System.Windows.Forms.ToolStripMenuItem menu_zoom_out;
        private System.Windows.Forms.ToolStripMenuItem menu_zoom_in;
        private System.Windows.Forms.ToolStripMenuItem menu_fit;
        private System.Windows.Forms.ToolStripMenuItem menu_refresh;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar pb_status;
        private System.Windows.Forms.ToolStripStatusLabel lbl_status;
        /// <summary>
        /// The map surface. Its Width and Height are rewritten by map_h_ratio and map_v_ratio, and
        /// those sizes decide how far panel_ref can scroll.
        /// </summary>
        public System.Windows.Forms.PictureBox panel_map;
        private System.Windows.Forms.NumericUpDown scroll_handle;
        public altadex.DropDownPanel panel_fz_info;
        private System.Windows.Forms.Panel panel_seg_details;
        private altadex.DropDownPanel panel_toolbox;
        private System.Windows.Forms.DataGridView grid_segments;
        private altadex.DropDownPanel panel_plant;
        private System.Windows.Forms.TextBox txt_text;
        private System.Windows.Forms.Label lbl_text;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.GroupBox grp_ctrl;
        private System.Windows.Forms.ToolStripMenuItem menu_concat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menu_split;
        private System.Windows.Forms.ToolStripMenuItem menu_delete;
        private System.Windows.Forms.TextBox txt_fz_info;
        private System.Windows.Forms.Button btn_next3;
        private System.Windows.Forms.Button btn_next2;
        private System.Windows.Forms.Button btn_next1;
        private System.Windows.Forms.Button btn_prev3;
        private System.Windows.Forms.Button btn_prev2;
        private System.Windows.Forms.Button btn_prev1;
        /// <summary>
        /// Public binding source for segments, so other classes can move the current segment or
        /// read it.
        /// </summary>
        public System.Windows.Forms.BindingSource segmentsBindingSource;
        private System.Windows.Forms.TextBox txt_id;
        /// <summary>
        /// Status label whose BackColor is the connection flag read by the connected property.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lbl_ads_icon;
        private System.Windows.Forms.ToolStripStatusLabel lbl_ads;
        private System.Windows.Forms.Button btn_paint_cancel;
        private System.Windows.Forms.Button btn_paint;
        private System.Windows.Forms.Panel panel_plant_ref;
        private System.Windows.Forms.ContextMenuStrip context_menu;
        private System.Windows.Forms.ToolStripMenuItem menu_concat2;
        private System.Windows.Forms.ToolStripMenuItem menu_split2;
        public System.Windows.Forms.ToolStripMenuItem menu_delete2;
        private System.Windows.Forms.ToolStripSeparator menu_simu_seperator;
        private System.Windows.Forms.ToolStripMenuItem menu_simu_veh2;
        private altadex.DropDownPanel panel_indizes;
        private System.Windows.Forms.DataGridView grid_indizes;
        private System.Windows.Forms.Button btn_index_ok;
        private System.Windows.Forms.Button btn_index_cancel;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private altadex.DropDownPanel panel_tcu;
        private System.Windows.Forms.BindingSource tcuBindingSource;
        private System.Windows.Forms.DataGridView grid_tcu;
        private System.Windows.Forms.ContextMenuStrip context_veh_delete;
        private System.Windows.Forms.ToolStripMenuItem menu_veh_delete2;
        private System.Windows.Forms.ToolStripMenuItem menu_window;
        private System.Windows.Forms.ToolStripMenuItem menu_show_plant;
        private System.Windows.Forms.ToolStripMenuItem menu_show_fz;
        private System.Windows.Forms.ToolStripMenuItem menu_show_minimap;
        private System.Windows.Forms.ToolStripMenuItem menu_show_tculist;
        private System.Windows.Forms.ToolStripMenuItem menu_show_segment;
        private System.Windows.Forms.ToolStripMenuItem menu_show_newsegs;
        /// <summary>
        /// Public binding source for newly created segments.
        /// </summary>
        public System.Windows.Forms.BindingSource newSegmentsBindingSource;
        private System.Windows.Forms.Label lbl_switch1;
        private System.Windows.Forms.Label lbl_switch_ratio;
        private System.Windows.Forms.TextBox txt_switch1;
        private System.Windows.Forms.TextBox txt_switch3;
        private System.Windows.Forms.TextBox txt_switch2;
        private System.Windows.Forms.Label label1_percent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_switches;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolStripMenuItem menu_process_data;
        private System.Windows.Forms.ToolStripMenuItem menu_live_start;
        private System.Windows.Forms.ToolStripMenuItem menu_live_stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its Checked state is read by bInLiveMode, so toggling it switches live mode without
        /// touching processing_data.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_activate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menu_show_spssimu;
        /// <summary>
        /// Time-out timer, one of several UI-thread timers in this form.
        /// </summary>
        private System.Windows.Forms.Timer ton_virtin_time_out;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.GroupBox lbl_prev;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox lbl_next;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private altadex.DropDownPanel panel_virtin;
        private System.Windows.Forms.Button btn_virtin_start;
        private System.Windows.Forms.Button btn_virtin_stopp;
        private System.Windows.Forms.NumericUpDown num_veh_length;
        private System.Windows.Forms.GroupBox grp_tcp_server;
        private System.Windows.Forms.GroupBox grb_virtin_options;
        private System.Windows.Forms.Label lbl_speed_unit;
        private System.Windows.Forms.Label lbl_veh_len;
        private System.Windows.Forms.ComboBox cb_einheit_geschw;
        private System.Windows.Forms.GroupBox grp_pn_modules;
        private System.Windows.Forms.GroupBox grp_interface;
        private System.Windows.Forms.Label lbl_ip_tcp_server;
        /// <summary>
        /// rb_6_modules and rb_4_modules choose between two module counts.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_6_modules;
        private System.Windows.Forms.RadioButton rb_4_modules;
        private System.Windows.Forms.Label lbl_pn_device;
        private System.Windows.Forms.ComboBox cb_pn_devices;
        /// <summary>
        /// Interface choices. Radio buttons that share one container are mutually exclusive, and
        /// rb_udp_vehicle further down belongs to this set only if it sits in the same container.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_profinet_slave;
        private System.Windows.Forms.RadioButton rb_tcp_server;
        private System.Windows.Forms.TextBox txt_simu_status;
        private System.Windows.Forms.Panel panel_virtin_options;
        private System.Windows.Forms.Label lbl_pn_name;
        private System.Windows.Forms.TextBox txt_pn_name;
        /// <summary>
        /// Columns of grid_tcu.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_command;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_error;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_fz_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_tcu_reg_count;
        private System.Windows.Forms.ToolStripStatusLabel lbl_counter;
        private System.Windows.Forms.CheckBox check_fcs;
        private System.Windows.Forms.Label lbl_last_pn_write_e;
        private System.Windows.Forms.Label lbl_last_pn_write_s;
        private System.Windows.Forms.Label lbl_last_pn_read;
        private System.Windows.Forms.Label lbl_acyclic_write_error;
        private System.Windows.Forms.Label lbl_acyclic_write_state;
        private System.Windows.Forms.Label lbl_acyclic_read_state;
        private System.Windows.Forms.CheckBox check_index_edit;
        /// <summary>
        /// Columns of grid_indizes showing one value in decimal, hex and binary.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_bin;
        private System.Windows.Forms.Label lbl_veh_type;
        private System.Windows.Forms.NumericUpDown num_column;
        private System.Windows.Forms.ComboBox cb_veh_type;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_acceleration;
        private System.Windows.Forms.NumericUpDown num_acceleration;
        private System.Windows.Forms.TextBox txt_automatic_A;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_automatic_bits;
        private System.Windows.Forms.TextBox txt_automatic_B;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel_virtin_footer;
        private altadex.DropDownPanel panel_coupling_border;
        private System.Windows.Forms.Label lbl_new_start;
        private System.Windows.Forms.Label lbl_veh_no;
        private System.Windows.Forms.Label lbl_new_gap;
        private System.Windows.Forms.Label lbl_first_value;
        private System.Windows.Forms.Label lbl_old_start;
        private System.Windows.Forms.Label lbl_old_end;
        private System.Windows.Forms.Label lbl_new_end;
        private System.Windows.Forms.Label lbl_offline;
        private System.Windows.Forms.Label lbl_border2_no;
        private System.Windows.Forms.NumericUpDown num_veh;
        private System.Windows.Forms.Label lbl_border1_no;
        private System.Windows.Forms.NumericUpDown num_gap_seg12;
        private System.Windows.Forms.NumericUpDown num_start_seg2;
        private System.Windows.Forms.NumericUpDown num_seg2_new;
        private System.Windows.Forms.NumericUpDown num_seg1_new;
        private System.Windows.Forms.NumericUpDown num_end_seg1;
        private System.Windows.Forms.Button btn_move_border_cancel;
        private System.Windows.Forms.Button btn_move_border;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menu_config_coupling2;
        private ToolStripMenuItem menu_virtin_veh_add2;
        private Button btn_start_coupling;
        /// <summary>
        /// Coupling timer. It also ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer ton_coupling;
        private ToolStripMenuItem menu_veh_log_start;
        private ToolStripMenuItem menu_veh_log_read;
        private ToolStripMenuItem menu_border2;
        private ToolStripMenuItem menu_border;
        private ToolStripMenuItem menu_config_coupling;
        private Button btn_reset_coupling;
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_veh;
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_veh_add;
        private System.Windows.Forms.ToolStripTextBox menu_virtin_veh_txt;
        private System.Windows.Forms.ToolStripTextBox menu_virtin_veh_txt2;
        private System.Windows.Forms.ToolStripMenuItem menu_virtual_ibn;
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_start;
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_stopp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menu_mcu_connect;
        public System.Windows.Forms.Button btn_mcu_connect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menu_show_main;
        public System.Windows.Forms.Button btn_show_main;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_tcp_adapters_refresh;
        private System.Windows.Forms.ComboBox cb_adapters;
        private System.Windows.Forms.Button btn_virtin_deactivate;
        private System.Windows.Forms.ToolStripMenuItem menu_align_horizontal;
        private System.Windows.Forms.ToolStripMenuItem menu_align_vertical;
        private System.Windows.Forms.ToolStripMenuItem menu_align_horizontal2;
        private System.Windows.Forms.ToolStripMenuItem menu_align_vertical2;
        private System.Windows.Forms.ToolStripMenuItem menu_segment_new_successor2;
        private System.Windows.Forms.ToolStripMenuItem menu_segment_new_successor;
        /// <summary>
        /// Columns of grid_segments.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_segments_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_segments_pos_pt;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_segments_tcu_no;
        /// <summary>
        /// Bound columns named after the segment table fields.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn posptDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn p1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn p2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn p3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn n1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn n2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn n3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idposaxis2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idposaxis3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idvaxis1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idvaxis2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idvaxis3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iddistanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn blockDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcunoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn segnoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xstartDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ystartDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xendDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn yendDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xp1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn yp1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xp2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn yp2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xinfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn yinfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn laengeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startcodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startsegnoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn next1rateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn next2rateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flaghexDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator seperator;
        private System.Windows.Forms.ToolStripMenuItem menu_virtin_processdata;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem menu_switch_xy;
        private System.Windows.Forms.Label lbl_fault;
        private System.Windows.Forms.CheckBox check_gsdml_v1;
        private System.Windows.Forms.ToolStripMenuItem menu_main_view;
        /// <summary>
        /// Columns of grid_veh. fact and fold are check-box columns, so their cells hold booleans.
        /// </summary>
        private DataGridViewTextBoxColumn ffz_no;
        private DataGridViewTextBoxColumn ferr_no;
        private DataGridViewTextBoxColumn grid_veh_position;
        private DataGridViewTextBoxColumn posptDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pos_2;
        private DataGridViewTextBoxColumn cmd_a;
        private DataGridViewTextBoxColumn cmd_b;
        private DataGridViewTextBoxColumn cmd_c;
        private DataGridViewTextBoxColumn cmd_d;
        private DataGridViewTextBoxColumn distanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn state_a;
        private DataGridViewTextBoxColumn state_b;
        private DataGridViewTextBoxColumn state_c;
        private DataGridViewTextBoxColumn state_d;
        private DataGridViewTextBoxColumn tcunoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pos_real;
        private DataGridViewTextBoxColumn seg_id;
        private DataGridViewCheckBoxColumn fact;
        private DataGridViewCheckBoxColumn fold;
        private DataGridViewTextBoxColumn ftype;
        private DataGridViewTextBoxColumn ftarget_pos;
        private ToolStripMenuItem menu_switch_direction;
        /// <summary>
        /// Public drop-down panel for moving a segment.
        /// </summary>
        public altadex.DropDownPanel panel_move_segment;
        private System.Windows.Forms.Label lbl_move_seg_end;
        private System.Windows.Forms.Label lbl_move_seg_start;
        private System.Windows.Forms.Label lbl_move_seg_end_old;
        private System.Windows.Forms.Label lbl_move_seg_start_old;
        private System.Windows.Forms.NumericUpDown num_move_seg_start;
        private System.Windows.Forms.NumericUpDown num_move_seg_end;
        private System.Windows.Forms.Button btn_move_seg_close;
        private System.Windows.Forms.Button btn_move_seg_ok;
        private System.Windows.Forms.TrackBar track_move_seg;
        private ToolStripMenuItem menu_veh_delete;
        private ToolStripMenuItem menu_segment_move;
        private Label lbl_move_seg_end_cap;
        private Label lbl_move_seg_start_cap;
        private altadex.DropDownPanel panel_log_frame;
        private Panel panel_top;
        private Panel panel_log;
        private ToolStripMenuItem menu_textlog;
        /// <summary>
        /// Public drop-down panel for the stop-point dialog.
        /// </summary>
        public altadex.DropDownPanel panel_pp_seg;
        private RadioButton rb_pp_seg_middle;
        private RadioButton rb_pp_seg_end;
        private Label lbl_pp_seg_end_cap;
        private Label lbl_pp_seg_start_cap;
        private Label lbl_pp_seg;
        private Label lbl_pp_seg_end;
        private Label lbl_pp_seg_start;
        private NumericUpDown num_pp_seg_start;
        private NumericUpDown num_pp_seg_end;
        private Button btn_close;
        private Button btn_pp_ok;
        private GroupBox group_fixpoints;
        private GroupBox group_stopppoint;
        private Label lbl_pp_seg_pos;
        private NumericUpDown num_pp_pos;
        private Label lbl_pp_seg_veh;
        private ComboBox cb_pp_seg_veh;
        private ToolStripMenuItem menu_segment_stopppoint;
        /// <summary>
        /// Radio buttons for the fixpoint choice.
        /// </summary>
        private RadioButton check_pp_seg_end;
        private RadioButton check_pp_seg_start;
        private RadioButton check_pp_seg_len;
        private Button btn_pp_veh_pos;
        private Label lbl_pp_old;
        private Label lbl_pp_new;
        private NumericUpDown num_move_seg;
        private ToolStripMenuItem menu_segment_stopppoint2;
        private ToolStripMenuItem menu_segment_move2;
        private ToolStripMenuItem menu_realign2;
        private ToolStripMenuItem menu_realign;
        private ToolStripMenuItem menu_switch_direction2;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Timer used after scrolling. Like the others it runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer ton_afterscroll;
        private System.Windows.Forms.RadioButton rb_udp_vehicle;
        private System.Windows.Forms.Button btn_to_idm;
        private System.Windows.Forms.Button btn_from_idm;
        public System.Windows.Forms.Button button1;
        /// <summary>
        /// Bit-colour timer. It also ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer ton_bit_colors;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem menu_show_error_log;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        #endregion
    }
}
