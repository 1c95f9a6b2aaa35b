using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using altadex;
using dravivio;
using SPS_Simu;

namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        // Status values of the ADS connection; timeout and error must stay the highest two
        // (ton_connection_Tick compares with >=).
        public const int ADS_NOT_CONNECTED = 0;
        public const int ADS_CONNECTED = 1;
        public const int ADS_NOT_COMPATIBLE = 2;
        public const int ADS_CONNECTION_TIMEOUT = 3;
        public const int ADS_CONNECTION_ERROR = 4;

        public DS dSet = new DS();
        public SPS_Simu.DSet ds_simu = new SPS_Simu.DSet();
        public S_params pars = new S_params();
        public bool isChild;
        public RichTextBox secondLog;
        public FormSPS sps;
        public C_ads ads;
        public static ImExport imexport;
        public static int userLvl;
        public int adsStatus;
        public CSegment borderMove1, borderMove2;

        string xmlfile = "";
        FormMap map;
        int userId;
        string userName;
        Stoerliste stoerliste;
        List<TableTab> tabs = new List<TableTab>();
        JWC.MruStripMenuInline mruMenu;
        List<DS.segmentsRow> segmentHistory = new List<DS.segmentsRow>();
        DS.segmentsRow LastSegRow;
        bool editing, closing, filtering, cut_not_copy, bCompareSegments, bGabLock, showFCSchanges, bAdsConnectionEnabled;
        bool adsThreadDone = true;
        int adsStatusNew = -1, adsStatusDisplayed = -1, adsThreadVehResult, refreshCount, linked_row = -1, linked_row_old = -1, last_column = -1, first_row, tab_group_len;
        uint startEnd;
        decimal last_tcu_max;
        DataGridViewCell cellNew, cellLast;
        List<DS.segmentsRow> rows_selected = new List<DS.segmentsRow>();
        List<int> ids_selected = new List<int>();
        DS dSCopy = new DS();
        DS dsCmp = new DS();
        List<CSegment> segstemp = new List<CSegment>();
        DS.tables_crcDataTable crcThreadTable;
        DataGridViewRow crcRow, gridRow_active;
        object[] vehList = new object[0];
        TableTab activeTab;
        byte[] adsThreadData;
        byte currentTCU, currentType;
        Thread getCRCThread;
        string message = "";
        StreamWriter debugfile;
        DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();
        string[] next_prev_cols = { "n1", "n2", "n3", "p1", "p2", "p3" };
        string[] next_prev_rowcols = { "n1", "n2", "n3", "p1", "p2", "p3" };
        string[] next_prev_gridcols = { "fn1", "fn2", "fn3", "fp1", "fp2", "fp3" };

        /// <summary>
        /// Window that another program (005) uses for its project data; it is hidden, not
        /// closed (FormTabellen_FormClosing).
        /// </summary>
        public FormTabellen() : this(new string[0])
        {
            isChild = true;
        }

        /// <summary>
        /// Main window. args[0] may name a project file (*.idm) that is opened once the window
        /// is shown.
        /// </summary>
        public FormTabellen(string[] args)
        {
            InitializeComponent();
            setDataSources();
            refreshCRCTables();
            // Mono raises no RowsAdded for the rows of a data source, nor DataBindingComplete when
            // they are rebuilt (filter, sort, AcceptChanges, RejectChanges, load), but it asks
            // CellValueNeeded for an unbound cell without value: there the hex flag column of both
            // segment grids (same column layout) gives what grid_segments_RowsAdded fills in.
            foreach (DataGridView grid in new[] { grid_segments, grid_segments_cmp })
                grid.CellValueNeeded += (s, e) => { if (e.ColumnIndex == fflag_hex.Index) e.Value = DRAVIVIO.int2hex(DRAVIVIO.parse2ushort(((DataGridView)s).Rows[e.RowIndex].Cells[fflag.Index].Value), DRAVIVIO.TABTYP.BIT16, true); };
            // The ADS objects exist from the start, unconnected, so the timers can query them.
            ads = new C_ads(pars);
            imexport = new ImExport(new ConsoleWrite(consoleWrite), ads, pars);
            stoerliste = new Stoerliste(ads, dSet);

            mruMenu = new JWC.MruStripMenuInline(menu_project, menu_last_opened, new JWC.MruStripMenu.ClickedHandler(OnMruFile), "SOFTWARE\\VALVIMEX\\rentaLin\\MRU", true, 8);
            mruMenu.LoadFromRegistry();

            if (Properties.Settings.Default.fontGrid != null) CLang.fontGrid = Properties.Settings.Default.fontGrid;
            if (Properties.Settings.Default.fontControls != null) CLang.fontControls = Properties.Settings.Default.fontControls;
            string lang = Properties.Settings.Default.lang;
            if (string.IsNullOrEmpty(lang)) lang = CultureInfo.CurrentUICulture.Name;
            if (lang != "de-DE" && lang != "pl-PL") lang = "en-GB";
            setLanguage(lang);
            menu_en_gb.Checked = lang == "en-GB";
            menu_de_de.Checked = lang == "de-DE";
            menu_pl_pl.Checked = lang == "pl-PL";
            check_leere_seg.Checked = Properties.Settings.Default.showEmptySegs;
            check_act_tcu_only.Checked = Properties.Settings.Default.onlyOneTcu;
            Text = "iDM-TelsaLix";

            if (args != null && args.Length > 0)
                Shown += (s, e) => openProject(args[0]);
            ton_connection.Start();
        }

        /// <summary>
        /// Points the binding sources of the grids at the current dSet (after new/load).
        /// </summary>
        void setDataSources()
        {
            segmentsBindingSource.DataSource = dSet;
            segmentsCmpBindingSource.DataSource = dSet;
            crc_rows_1_20.DataSource = dSet;
            crc_rows_tcu.DataSource = dSet;
            crc_rows_fz.DataSource = dSet;
            crc_rows_project.DataSource = dSet;
            crc_rows_project.Filter = "tabIndex = 0 and tcu_no = 0 and fz_type = 0";
            crc_rows_1_20.Sort = crc_rows_tcu.Sort = crc_rows_fz.Sort = "tabIndex";
            blockBindingSource.DataSource = dSet;
        }

        /// <summary>
        /// user32 LockWindowUpdate stops repainting on Windows (IntPtr.Zero releases it); Mono
        /// has no user32, there the call does nothing.
        /// </summary>
        static void LockWindowUpdate(IntPtr hWnd)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                LockWindowUpdateWin(hWnd);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        static extern bool LockWindowUpdateWin(IntPtr hWndLock);
    }
}
