using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GeoLib;
using netDxf;
using netDxf.Entities;
using dravivio;

namespace rentaLin
{
    /// <summary>
    /// Import of a plant plan from a DXF file (Project ▸ Import ▸ DXF). The tracks are the LINEs
    /// and ARCs of the selected track layers (the TCU of a piece is the number in its layer name),
    /// cut into routes (C_part) at the lines of the divider layer; the TEXTs of the position point
    /// layer (with their circles) name the routes (PosPt, number = TCU*100 + n), the texts
    /// "S&lt;n&gt;[:code]" / "E&lt;n&gt;" of the start layer with the lines next to them mark chain
    /// starts and ends (C_pathStartEnd). Routes are linked by their ends (C_part.setNext). The
    /// preview shows them in FormDXFMap; "create" writes one segment row per route into
    /// mySegments (a copy of the project's segment table), which the caller takes over.
    /// </summary>
    public partial class FormDxfImport : Form
    {
        public DataTable mySegments;
        public S_params pars;

        FormTabellen main;
        DxfDocument dxf;
        List<C_part>[] tcu_parts;
        List<C_part> parts = new List<C_part>();
        List<C_pathStartEnd> startEnds = new List<C_pathStartEnd>();
        List<PosPt> posPts = new List<PosPt>();
        C2DLineBaseSet dividers = new C2DLineBaseSet();
        FormDXFMap preview;
        bool reversed;      // btn_reverse: the routes run against their drawing direction

        public FormDxfImport(FormTabellen main, S_params pars)
        {
            this.main = main;
            this.pars = pars;
            InitializeComponent();
            CLang.changeCaptions(this, Name + "_");
        }

        void list_layers_DoubleClick(object sender, EventArgs e) { moveLayer(list_layers, list_sel_layers); }
        void list_sel_layers_DoubleClick(object sender, EventArgs e) { moveLayer(list_sel_layers, list_layers); }

        void FormDxfImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (preview != null) preview.Close();
        }

        /// <summary>Turns the reading direction of all routes (plans drawn against the driving direction).</summary>
        void btn_reverse_Click(object sender, EventArgs e)
        {
            reversed = !reversed;
            evaluate();
        }

        /// <summary>A zoom typed in is held (check_fest) and redraws the preview.</summary>
        void num_zoom_ValueChanged(object sender, EventArgs e)
        {
            check_fest.Checked = true;
            if (preview != null && !preview.IsDisposed && check_show_segs.Checked) showPreview();
        }

        void moveLayer(ListBox from, ListBox to)
        {
            if (from.SelectedItem == null) return;
            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
        }

        void log(string s)
        {
            txt_log.AppendText(s + Environment.NewLine);
        }

        void btn_dxf_import_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog { Filter = "DXF|*.dxf" };
            if (od.ShowDialog(this) != DialogResult.OK) return;
            loadDxf(od.FileName);
        }

        /// <summary>Reads the file and offers its layers; layer names guess their role.</summary>
        public void loadDxf(string file)
        {
            dxf = DxfDocument.Load(file);
            reversed = false;
            list_layers.Items.Clear();
            list_sel_layers.Items.Clear();
            foreach (ComboBox cb in new[] { cb_divider_layer, cb_start_layer, cb_tcu_layer }) cb.Items.Clear();
            foreach (var l in dxf.Layers)
            {
                string n = l.ToString();
                foreach (ComboBox cb in new[] { cb_divider_layer, cb_start_layer, cb_tcu_layer }) cb.Items.Add(n);
                string u = n.ToUpperInvariant();
                if (u.Contains("TREN") || u.Contains("DIV")) cb_divider_layer.SelectedItem = n;
                else if (u.Contains("START")) cb_start_layer.SelectedItem = n;
                else if (u.Contains("POS") || u.Contains("TEXT")) cb_tcu_layer.SelectedItem = n;
                else if (dxf.Lines.Any(x => x.Layer == l) || dxf.Arcs.Any(x => x.Layer == l)) list_sel_layers.Items.Add(n);
                else list_layers.Items.Add(n);
            }
            log(file + ": " + dxf.Lines.Count + " lines, " + dxf.Arcs.Count + " arcs, " + dxf.Circles.Count + " circles, " + dxf.Texts.Count + " texts");
            btn_refresh.Enabled = btn_reverse.Enabled = true;
        }

        static C2DPoint pt(Vector3 v) { return new C2DPoint(v.X, v.Y); }

        /// <summary>TCU of a track layer: the number in its name, else the first TCU.</summary>
        byte tcuOfLayer(string layer)
        {
            Match m = Regex.Match(layer, @"\d+");
            int t = m.Success ? DRAVIVIO.parse2int(m.Value) : 0;
            return (byte)(t >= pars.tcu_min && t <= pars.tcu_max ? t : pars.tcu_min);
        }

        void btn_refresh_Click(object sender, EventArgs e)
        {
            evaluate();
        }

        /// <summary>Builds the routes, their position points, start/end markers and links.</summary>
        public void evaluate()
        {
            int gap = (int)num_gap.Value;
            string divLayer = (string)cb_divider_layer.SelectedItem, startLayer = (string)cb_start_layer.SelectedItem, ppLayer = (string)cb_tcu_layer.SelectedItem;
            var trackLayers = list_sel_layers.Items.Cast<object>().Select(x => x.ToString()).ToList();
            dividers = new C2DLineBaseSet();
            foreach (Line l in dxf.Lines.Where(x => x.Layer.ToString() == divLayer))
                dividers.Add(new C2DLine(pt(l.StartPoint), pt(l.EndPoint)));

            // one route per track piece, cut at every divider it crosses
            List<C_part> pieces = new List<C_part>(), cut = new List<C_part>();
            foreach (Line l in dxf.Lines.Where(x => trackLayers.Contains(x.Layer.ToString())))
                pieces.Add(new C_part(pieces.Count, new C2DLine(pt(l.StartPoint), pt(l.EndPoint)), gap, pieces, tcuOfLayer(l.Layer.ToString()), txt_log));
            foreach (Arc a in dxf.Arcs.Where(x => trackLayers.Contains(x.Layer.ToString())))
            {
                // DXF arcs run counter-clockwise from StartAngle to EndAngle: the arc lies right of the chord,
                // the centre left of it up to a half circle, right of it beyond.
                double a0 = a.StartAngle * Math.PI / 180, a1 = a.EndAngle * Math.PI / 180, sweep = a1 - a0;
                while (sweep <= 0) sweep += 2 * Math.PI;
                C2DPoint p0 = new C2DPoint(a.Center.X + a.Radius * Math.Cos(a0), a.Center.Y + a.Radius * Math.Sin(a0));
                C2DPoint p1 = new C2DPoint(a.Center.X + a.Radius * Math.Cos(a1), a.Center.Y + a.Radius * Math.Sin(a1));
                pieces.Add(new C_part(pieces.Count, new C2DArc(p0, p1, a.Radius, sweep > Math.PI, true), gap, pieces, tcuOfLayer(a.Layer.ToString()), txt_log));
            }
            int counter = 0;
            foreach (C_part p in pieces) p.splitFirstPart(dividers, p.begin, cut, ref counter);
            foreach (C_part p in cut) p.findDividers(dividers, ref counter);
            // routes: pieces joined end to end until a divider
            List<C_part> src = new List<C_part>(cut), removed = new List<C_part>();
            parts = new List<C_part>();
            while (src.Count > 0)
            {
                int n = src.Count;
                src[0].mergeParts(null, null, ref src, ref parts, ref removed);
                if (src.Count == n) src.RemoveAt(0);
            }
            for (int i = 0; i < parts.Count; i++) { parts[i].index = i; parts[i].reset(parts, gap); parts[i].calcPoints(); if (reversed) parts[i].reverse(); }
            log(pieces.Count + " pieces, " + cut.Count + " after cutting, " + parts.Count + " routes, " + removed.Count + " left out");

            // start and end markers: a text with the lines of the start layer near it
            startEnds = new List<C_pathStartEnd>();
            foreach (Text t in dxf.Texts.Where(x => x.Layer.ToString() == startLayer))
            {
                C_pathStartEnd se = new C_pathStartEnd { text = t.Value, point = pt(t.Position) };
                foreach (Line l in dxf.Lines.Where(x => x.Layer.ToString() == startLayer))
                {
                    C2DLine cl = new C2DLine(pt(l.StartPoint), pt(l.EndPoint));
                    if (cl.Distance(se.point) < 10 * gap + 100) se.Add(cl);
                }
                se.setDivider(dividers, gap, parts);
                startEnds.Add(se);
                foreach (C_part p in parts) if (p.isStartEnd(se)) break;
            }

            // position points: each route takes its nearest label
            posPts = dxf.Texts.Where(x => x.Layer.ToString() == ppLayer).Select(t => new PosPt(t, dxf, list_sel_layers.Items, dividers)).ToList();
            PosPt none = new PosPt(new C2DPoint(double.MaxValue / 4, double.MaxValue / 4));
            foreach (C_part p in parts)
            {
                p.clearPosPts(none);
                foreach (PosPt pp in posPts) p.cmpPosPts(pp);
                p.myPosPts.RemoveAll(x => x == none);
                p.posPtsDistances.RemoveRange(p.myPosPts.Count, p.posPtsDistances.Count - p.myPosPts.Count);
            }
            foreach (C_part p in parts) foreach (C_part q in parts) p.eliminateDoublePt(q);
            foreach (C_part p in parts) p.segment_number = p.myPosPts.Count > 0 ? p.myPosPts[0].number : (ushort)0;

            // reading order: from each start route onwards
            foreach (C_part p in parts.Where(x => x.startSeg)) if (!p.blocked) p.setNext();
            foreach (C_part p in parts) if (!p.blocked) p.setNext();

            tcu_parts = new List<C_part>[pars.tcu_max - pars.tcu_min + 1];
            for (int i = 0; i < tcu_parts.Length; i++) tcu_parts[i] = new List<C_part>();
            foreach (C_part p in parts) tcu_parts[Math.Max(pars.tcu_min, Math.Min(pars.tcu_max, (int)p.tcu_no)) - pars.tcu_min].Add(p);
            numberParts();

            // start position of each chain: the code of its start marker, else behind the chain before
            grid_start_positions.Rows.Clear();
            uint pos = 1;
            foreach (C_pathStartEnd se in startEnds.Where(x => x.number > 0 && x.part != null).OrderBy(x => x.number))
            {
                if (se.startCode > 0) pos = se.startCode;
                grid_start_positions.Rows.Add(se.number, pos);
                List<C_part> chain = new List<C_part>();
                for (C_part c = se.part; c != null && !chain.Contains(c); c = c.endSeg ? null : c.next.FirstOrDefault(x => !x.startSeg))
                    chain.Add(c);
                pos += (uint)chain.Sum(c => Math.Max(1, Math.Round(c.length)));
            }
            btn_create_segs.Enabled = parts.Count > 0;
            if (check_show_segs.Checked) showPreview();
        }

        /// <summary>Ids TCU*100 + 1.. in reading order (chains from their start or first route), per TCU.</summary>
        void numberParts()
        {
            for (int i = 0; i < tcu_parts.Length; i++)
            {
                ushort id = (ushort)((pars.tcu_min + i) * 100 + 1);
                List<C_part> order = new List<C_part>();
                foreach (C_part s in tcu_parts[i].Where(x => x.startSeg).Concat(tcu_parts[i].Where(x => x.prev.Count == 0)).Concat(tcu_parts[i]))
                    for (C_part c = s; c != null && !order.Contains(c) && tcu_parts[i].Contains(c); c = c.next.FirstOrDefault(x => !order.Contains(x)))
                        order.Add(c);
                foreach (C_part c in order) c.id = id++;
            }
        }

        void showPreview()
        {
            // extent of the plan (arcs may bulge beyond their ends)
            List<C2DPoint> ext = parts.SelectMany(p => p.c2d_parts).SelectMany(l => Enumerable.Range(0, 9).Select(k => l.GetPointOn(k / 8.0))).DefaultIfEmpty(new C2DPoint(0, 0)).ToList();
            double minX = ext.Min(p => p.x), minY = ext.Min(p => p.y), maxX = ext.Max(p => p.x), maxY = ext.Max(p => p.y);
            if (preview == null || preview.IsDisposed) preview = new FormDXFMap(new Point(20, 20), new Point(Left + Width, Top));
            if (!check_fest.Checked)
            {   // the plan fits the preview window unless the zoom is held (check_fest)
                double fit = Math.Min((preview.panel2.Width - 60) / Math.Max(1, maxX - minX), (preview.panel2.Height - 60) / Math.Max(1, maxY - minY));
                num_zoom.ValueChanged -= num_zoom_ValueChanged;
                num_zoom.Value = Math.Max(num_zoom.Minimum, Math.Min(num_zoom.Maximum, (decimal)fit));
                num_zoom.ValueChanged += num_zoom_ValueChanged;
            }
            float z = (float)num_zoom.Value;
            preview.setPan(new SizeF((float)(maxX - minX) * z, (float)(maxY - minY) * z));
            Bitmap bmp = new Bitmap(Math.Max(1, preview.panel1.Width), Math.Max(1, preview.panel1.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.DarkGray);
                Func<C2DPoint, PointF> m = p => new PointF((float)(p.x - minX) * z, (float)(p.y - minY) * z);
                foreach (C_part p in parts)
                {
                    Pen pen = new Pen(p.startSeg ? Color.LightGreen : p.endSeg ? Color.Red : Color.White, 2);
                    foreach (C2DLineBase l in p.c2d_parts)
                        for (int k = 0; k < 32; k++) preview.drawMe(pen, m(l.GetPointOn(k / 32.0)), m(l.GetPointOn((k + 1) / 32.0)), g);
                    if (p.mid1P != null && p.mid2P != null)
                        preview.drawArrow(pen, new[] { m(p.begin), m(p.mid1P), m(p.mid2P), m(p.end) }, g);
                    if (p.mid1P != null)
                        preview.drawMeTxt(Brushes.Yellow, m(p.mid1P), p.id + (p.segment_number > 0 ? " / " + p.segment_number : ""), 8, g);
                }
                foreach (C2DLine d in dividers) preview.drawMe(Pens.Blue, m(d.GetPointFrom()), m(d.GetPointTo()), g);
            }
            preview.panel1.Image = bmp;
            preview.Show();
        }

        void btn_create_segs_Click(object sender, EventArgs e)
        {
            // Routes whose label names another TCU can be moved first (FormDxfMatchTCU).
            if (parts.Any(p => p.segment_number > 0 && p.segment_number / 100 != p.tcu_no))
                new FormDxfMatchTCU(tcu_parts, pars).ShowDialog(this);
            createSegments();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// One segment row per route: id, TCU, segment number, pos_pt (label), start/end along the
        /// chain from its start position, length, links, start/end mark and map coordinates (the
        /// y axis turned for the screen, the plan moved to the origin).
        /// </summary>
        public void createSegments()
        {
            DS.segmentsDataTable segs = (DS.segmentsDataTable)main.dSet.segments.Copy();
            mySegments = segs;
            if (check_empty_segs.Checked)
                foreach (DS.segmentsRow r in segs.Where(x => x.tcu_no >= pars.tcu_min && x.tcu_no <= pars.tcu_max))
                    main.deleteSegRow(r);
            List<C_part> all = tcu_parts.SelectMany(x => x).ToList();
            double minX = all.SelectMany(p => new[] { p.begin.x, p.end.x }).DefaultIfEmpty(0).Min();
            double maxY = all.SelectMany(p => new[] { p.begin.y, p.end.y }).DefaultIfEmpty(0).Max();
            Func<double, double> X = x => x - minX + 1000, Y = y => maxY - y + 1000;
            Dictionary<C_part, uint> start = new Dictionary<C_part, uint>();
            foreach (DataGridViewRow gr in grid_start_positions.Rows)
            {
                C_pathStartEnd se = startEnds.FirstOrDefault(x => x.number == DRAVIVIO.parse2short(gr.Cells[0].Value) && x.part != null);
                if (se != null) start[se.part] = DRAVIVIO.parse2uint(gr.Cells[1].Value);
            }
            // Each route after the route it continues, whose end its start follows.
            List<C_part> order = new List<C_part>();
            HashSet<C_part> seen = new HashSet<C_part>();
            Action<C_part> visit = null;
            visit = p => { if (!seen.Add(p)) return; C_part q = p.prev.FirstOrDefault(x => !x.endSeg); if (q != null && !start.ContainsKey(p)) visit(q); order.Add(p); };
            foreach (C_part p in all.OrderBy(x => x.id)) visit(p);
            foreach (C_part p in order)
            {
                DS.segmentsRow r = segs.FindByid(p.id);
                if (r == null) { log("no segment row for id " + p.id); continue; }
                C_part prev = p.prev.FirstOrDefault(x => !x.endSeg);
                uint s = start.ContainsKey(p) ? start[p] : prev != null && segs.FindByid(prev.id) != null && segs.FindByid(prev.id).end > 0 ? segs.FindByid(prev.id).end + 1 : 1;
                r.start = s;
                r.laenge = (uint)Math.Max(1, Math.Round(p.length));
                r.end = s + r.laenge - 1;
                r.pos_pt = p.segment_number > 0 ? p.segment_number : p.id;
                ushort[] n = p.next.Select(x => x.id).Take(3).ToArray(), pv = p.prev.Select(x => x.id).Take(3).ToArray();
                r.n1 = n.Length > 0 ? n[0] : (ushort)0; r.n2 = n.Length > 1 ? n[1] : (ushort)0; r.n3 = n.Length > 2 ? n[2] : (ushort)0;
                r.p1 = pv.Length > 0 ? pv[0] : (ushort)0; r.p2 = pv.Length > 1 ? pv[1] : (ushort)0; r.p3 = pv.Length > 2 ? pv[2] : (ushort)0;
                r.start_seg_no = (short)(p.startSeg ? p.startNumber : p.endSeg ? p.endNumber : 0);
                r.start_code = (int)p.startCode;
                r.xstart = X(p.begin.x); r.ystart = Y(p.begin.y);
                r.xend = X(p.end.x); r.yend = Y(p.end.y);
                r.xp1 = X(p.mid1P.x); r.yp1 = Y(p.mid1P.y);
                r.xp2 = X(p.mid2P.x); r.yp2 = Y(p.mid2P.y);
                PosPt pp = p.myPosPts.FirstOrDefault();
                r.xinfo = pp != null ? X(pp.location.x) : r.xp1; r.yinfo = pp != null ? Y(pp.location.y) : r.yp1;
            }
            log(all.Count + " segments created");
        }
    }
}
