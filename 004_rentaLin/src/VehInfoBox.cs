/*
 * Each instance stands for one vehicle row of the fz table and turns its command and state bytes
 * into drive, direction and stop flags, drawing geometry, an info text and blink colors. The stop
 * getter writes bit 0x04 of state_a back into the row, so reading it changes data. Colors work in
 * two steps: setNextColors(dt) rebuilds one list per status and command byte and advances every
 * index. getCurrentColor then reads the color at the index for a caption, wrapping the index back
 * to 0 once it has run past the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravivio;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using SPS_Simu;
using System.Data;

namespace rentaLin
{
    /// <summary>
    /// Beschreibt ein FZG im vehicleModus
    /// </summary>
    public class VehInfoBox : UserControl
    {
        public Label lb_fz;
        public ushort no;                           //FZG Nummer nicht aendern
        private FormMap map;
        public bool selected;                       // Markung
        private int changeover_lock;                // Sperren die Umladung
        private bool lastIsTop;                     // letzte Ausrichtung
        public UInt32 pos_temp;                     // Position zwischenspeichern
        public DS.fzRow row;                        //DataRow in Tabelle [fz]
        private ConsoleWrite consolewrite;
        public uint target_pos
        {
            get { return row.target_pos; }
            set { row.target_pos = value;}
        }
        public Byte type
        {
            get { return row.type; }
            set { row.type = value; }
        }
        /// <summary>
        /// True only when the low two bits of cmd_b equal 1; with bBackward (value 2), the values 0
        /// and 3 give neither direction, e.g. cmd_b 0x07 gives 3.
        /// </summary>
        public bool bForward { get { return ((row.cmd_b & 0x03) == 1); } }
        public bool bBackward { get { return ((row.cmd_b & 0x03) == 2); } }

        // Freigabe des Fahrzeuges für die Fahrt, wenn Bit 7 = 1
        public bool releaseDrive
        {
            get
            {
                // Needs both bits 0x80 and 0x10 of cmd_a, err_no exactly "0000", bit 0x80 of
                // state_a clear and one direction; cmd_a 0x90 can pass, 0x80 never does.
                return ((row.cmd_a & 0x90) == 0x90 && row.err_no == "0000" && (row.state_a & 0x80) == 0 && (bBackward || bForward));
            }
        }
        public byte[] ext;
        private Point _point;                       // zeich. fahrzeug-Koord.
        public uint drawPosition { get; set; }
        public bool stoppAtPositionPoint
        {
            get

            {   
                
                // Reaching a stop point (distance 0) while cmd_a bit 0x04 is set marks it as
                // bypassed, and any positive distance clears the mark again, so a passed stop is
                // not reported while the vehicle is still on it.
                if (stop_pos_distance == 0 && (row.cmd_a & 0x04) > 0)
                {
                    bypassed = true;
                }
                if (stop_pos_distance > 0)
                {
                    bypassed = false;
                }
                // State bit 0x04 is set at an unbypassed stop point with cmd_a bit 0x04 clear, or
                // at target distance 0, and cleared otherwise; the row is written only when the
                // bit actually changes.
                if ((stop_pos_distance == 0 && (row.cmd_a & 0x04) == 0 && !bypassed) || target_pos_distance == 0)
                {
                    if ((row.state_a & 0x04) == 0)
                    {
                        row.state_a = (byte)(row.state_a | 0x04);
                    }
                }
                else if ((row.state_a & 0x04) > 0)
                {
                    // 0xFB clears bit 0x04 alone and keeps the other state bits.
                    row.state_a = (byte)(row.state_a & 0xFB);
                }
                // The result depends only on cmd_a bit 0x04 (true when clear); the distances only
                // affect the state bit written above.
                return ((row.cmd_a & 4) == 0);
            }
        }
        public Point vPoint
        {
            get { return _point; }
            // All drawing geometry is derived here from the top-left point, e.g. (100,50) gives
            // center (116,58), text rect (101,51) 30x16 and point rect (96,46) 8x8.
            set
            {
                _point = value;
                _center = new Point(value.X + 16, value.Y + 8);
                _txtRect = new Rectangle(value.X + 1, value.Y + 1, 30, 16);
                _poinRect = new Rectangle(
                    new Point(value.X - 4, value.Y - 4), new Size(8, 8));
            }
        }
        public CSegment actSeg;        // letzte Segment
        /// <summary>
        /// Both defaults are replaced in the constructor by pars.max_search_distance.
        /// </summary>
        public uint stop_pos_distance = 15000;
        public bool bypassed = false;      // Stoppunkt= Zielpunkt 
        public uint target_pos_distance = 15000;
        public double lastVelo;

        public uint lastSegID;            //Last Segment - used for logging
        public uint lastPosition;         //Last Position on Segment - used for logging

        private Rectangle _poinRect; // pos punkt von fzg
        public Rectangle poinRect
        {
            get { return _poinRect; }
        }
        private Point _center;      // zeichen Mitte von FZG = center
        public Point center
        {
            get { return _center; }
        }
        private Rectangle _txtRect;  // rectangle von fzg
        public Rectangle txtRect
        {
            get { return _txtRect; }
        }

        private dravivio.S_params pars;
        /// <summary>
        /// One color list per status and command byte, plus colorListAll as the union; each list
        /// has a matching index below.
        /// </summary>
        List<Color> colorListStaA = new List<Color>();
        List<Color> colorListStaB = new List<Color>();
        List<Color> colorListStaC = new List<Color>();
        List<Color> colorListStaD = new List<Color>();
        List<Color> colorListCmdA = new List<Color>();
        List<Color> colorListCmdB = new List<Color>();
        List<Color> colorListCmdC = new List<Color>();
        List<Color> colorListCmdD = new List<Color>();
        List<Color> colorListAll = new List<Color>();
        private int idxAll = 0;
        private int idxCmdA = 0;
        private int idxCmdB = 0;
        private int idxCmdC = 0;
        private int idxCmdD = 0;
        private int idxStaA = 0;
        private int idxStaB = 0;
        private int idxStaC = 0;
        private int idxStaD = 0;
        /// <summary>
        /// Konstruktor sowie ein zeich_rect und ein Texrect werden erstellt
        /// </summary>
        /// <param name="row"></param>
        /// <param name="mapForm"></param>
        public VehInfoBox(DS.fzRow row, FormMap mapForm, ConsoleWrite consolewrite, dravivio.S_params pars)
        {
            this.pars = pars;
            // Starting both distances at the search limit means stoppAtPositionPoint sees no stop
            // or target point until they are updated, unless that parameter is zero.
            stop_pos_distance = target_pos_distance = pars.max_search_distance;
            this.Visible = false;

            InitializeComponent();

            map = mapForm;

            this.consolewrite = consolewrite;

            this.row = row;
            no = row.fz_no;
            // Null columns become 0 and are written back into the row through the property
            // setters.
            target_pos = (row.Istarget_posNull() ? (uint)0 : row.target_pos);
            type = (row.IstypeNull() ? (byte)0 : row.type);
            lb_fz.Text = no.ToString();
            ext = new byte[30];
            // NewRow creates a row that is not added to the segments table, so actSeg starts as an
            // empty, unattached segment.
            actSeg = new CSegment(map, (DS.segmentsRow)map.dS.segments.NewRow());
        }
        public bool infotext(ref string str)
        {
            // Fields of a deleted DataRow cannot be read, so an empty text and false are returned
            // instead.
            if (row == null || row.RowState == DataRowState.Deleted)
            {
                str = "";
                return false;
            }
            // Command bytes appear as two hex bytes when packet_type_down is 1 and as four
            // otherwise; state bytes follow packet_type_up the same way.
            str = dravivio.CLang.getMsgStrings("msg_veh_info", new object[] { row.err_no, row.pos_pt, row.pos_1, row.distance,
                pars.packet_type_down == 1 ? 
                DRAVIVIO.int2hex(row.cmd_a, DRAVIVIO.TABTYP.BYTE, true)+" "+DRAVIVIO.int2hex(row.cmd_b, DRAVIVIO.TABTYP.BYTE, true) :
                DRAVIVIO.int2hex(row.cmd_a, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.cmd_b, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.cmd_c, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.cmd_d, DRAVIVIO.TABTYP.BYTE, true),
                pars.packet_type_up == 1 ? 
                DRAVIVIO.int2hex(row.state_a, DRAVIVIO.TABTYP.BYTE, true)+" "+DRAVIVIO.int2hex(row.state_b, DRAVIVIO.TABTYP.BYTE, true) :
                DRAVIVIO.int2hex(row.state_a, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.state_b, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.state_c, DRAVIVIO.TABTYP.BYTE, true) + " " + DRAVIVIO.int2hex(row.state_d, DRAVIVIO.TABTYP.BYTE, true)});
            // The second position is shown only for packet_type_down 0.
            if (pars.packet_type_down == 0)
            {
                str += "\nPos.2:  " + row.pos_2.ToString();
            }

            // err_no is parsed as hex, so "0000" returns false and "001A" returns true.
            return (DRAVIVIO.str2long("0x" + row.err_no, DRAVIVIO.TABTYP.INT32) != 0);
        }

        private void InitializeComponent()
        {
            this.lb_fz = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_fz
            // 
            this.lb_fz.BackColor = System.Drawing.Color.Transparent;
            this.lb_fz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_fz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_fz.Location = new System.Drawing.Point(0, 0);
            this.lb_fz.Name = "lb_fz";
            this.lb_fz.Size = new System.Drawing.Size(35, 15);
            this.lb_fz.TabIndex = 3;
            this.lb_fz.Text = "888";
            this.lb_fz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VehInfoBox
            // 
            this.Controls.Add(this.lb_fz);
            this.Name = "VehInfoBox";
            this.Size = new System.Drawing.Size(35, 15);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Does not advance; it only resets an index past the end to 0 through the ref, e.g. three
        /// colors with idx 3 give colorList[0]. An empty list gives black.
        /// </summary>
        private Color getNextColor(ref int idx, List<Color> colorList)
        {
            if (colorList.Count == 0) return Color.Black;
            if (idx >= colorList.Count) idx = 0;
            return colorList[idx];
        }
        private void addColorToList(List<Color> colorList, Color color)
        {
            colorListAll.Add(color);
            colorList.Add(color);
        }
        private void setNextColors(List<Color> colorList, SPS_Simu.DSet.flags_spsRow[] rs, byte b)
        {
            colorList.Clear();
            // Exactly eight flag rows are needed, one per bit; otherwise the list stays empty
            // after Clear.
            if (rs.Length != 8) return;
            Color c = Color.Black;
            for (int i = 0; i < 8; i++)
            {
                // Bit i of b selects rs[i]; rows with color 0 are skipped, e.g. b = 0x05 uses
                // rs[0] and rs[2].
                if (((b >> i) & 0x01) > 0 && rs[i].color > 0)
                {
                    // The stored color is read as 0xRRGGBB.
                    c = Color.FromArgb(
                        ((int)rs[i].color >> 16) & 0xFF,
                        ((int)rs[i].color >> 8) & 0xFF,
                        ((int)rs[i].color) & 0xFF);
                    // Each active color also goes into colorListAll, so "all" cycles over every
                    // active bit of all bytes.
                    colorListAll.Add(c);
                    colorList.Add(c);
                }
            }
        }

        public void setNextColors(SPS_Simu.DSet.flags_spsDataTable dt)
        {
            // The union list is rebuilt on every call, with red first while an error code is set.
            colorListAll.Clear();
            if (row.err_no != "0000") colorListAll.Add(Color.Red);
            SPS_Simu.DSet.flags_spsRow[] rs = null;
            // Rows are filtered by type and current language and sorted by nr so that index i
            // matches bit i.
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_status_fz_a' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListStaA, rs, row.state_a);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_status_fz_b' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListStaB, rs, row.state_b);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_status_fz_c' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListStaC, rs, row.state_c);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_status_fz_d' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListStaD, rs, row.state_d);

            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_cmd_fz_a' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListCmdA, rs, row.cmd_a);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_cmd_fz_b' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListCmdB, rs, row.cmd_b);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_cmd_fz_c' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListCmdC, rs, row.cmd_c);
            rs = (SPS_Simu.DSet.flags_spsRow[])dt.Select("type = 'grid_cycl_cmd_fz_d' and lang = '" + CLang.language + "'", "nr");
            setNextColors(colorListCmdD, rs, row.cmd_d);
            // Advancing after the rebuild moves each caption on by one per call. With two colors,
            // calls give idx 1 (second color), then 2, which getNextColor wraps to 0 (first
            // color), then 1 again.
            idxCmdA++;
            idxCmdB++;
            idxCmdC++;
            idxCmdD++;
            idxStaA++;
            idxStaB++;
            idxStaC++;
            idxStaD++;
            idxAll++;
        }
        public Color getCurrentColor(string caption)
        {
            // Captions match the flag types used above; "error" gives red or black without
            // cycling, and any other caption gives black.
            switch (caption)
            {
                case "grid_cycl_cmd_fz_a":
                    return getNextColor(ref idxCmdA, colorListCmdA);
                case "grid_cycl_cmd_fz_b":
                    return getNextColor(ref idxCmdB, colorListCmdB);
                case "grid_cycl_cmd_fz_c":
                    return getNextColor(ref idxCmdC, colorListCmdC);
                case "grid_cycl_cmd_fz_d":
                    return getNextColor(ref idxCmdD, colorListCmdD);
                case "grid_cycl_status_fz_a":
                    return getNextColor(ref idxStaA, colorListStaA);
                case "grid_cycl_status_fz_b":
                    return getNextColor(ref idxStaB, colorListStaB);
                case "grid_cycl_status_fz_c":
                    return getNextColor(ref idxStaC, colorListStaC);
                case "grid_cycl_status_fz_d":
                    return getNextColor(ref idxStaD, colorListStaD);
                case "all":
                    return getNextColor(ref idxAll, colorListAll);
                case "error":
                    if (row.err_no != "0000") return Color.Red;
                    return Color.Black;
            }
            return Color.Black;
        }
    }
}
