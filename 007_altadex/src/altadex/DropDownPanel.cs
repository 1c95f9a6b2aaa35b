/*
 * A panel with a header strip that collapses down to the header height and expands back to a
 * remembered height. The Expanded setter decides between an immediate height change and a stepwise
 * one driven by animTimer, and StatusChanged is raised only once the target height is reached.
 * Every height change the panel makes itself goes through setHeight, which sets the settingBounds
 * flag. SetBoundsCore treats any other height change as the new expanded height. Header mouse
 * handlers move the panel, its own mouse overrides resize it from the lower right corner, and
 * collapseTimer collapses it after the cursor has left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace altadex
{
    /// <summary>
    /// Ereignisdaten von DropDownPanel.StatusChanged
    /// </summary>
    public class DropDownPanelEventArgs : EventArgs
    {
        /// <summary>Panel ist jetzt ausgeklappt</summary>
        public bool PanelExpanded;
        public DropDownPanelEventArgs(bool expanded) { PanelExpanded = expanded; }
    }

    /// <summary>
    /// Panel mit Kopfzeile (pnlHeader), das sich auf die Kopfzeile einklappen lässt. Doppelklick oder
    /// das Minimieren-Symbol schaltet um, das Schließen-Symbol blendet das Panel aus. Optional lässt es
    /// sich an der Kopfzeile verschieben (Moveable) und an der rechten unteren Ecke ziehen (Resizeable).
    /// </summary>
    public class DropDownPanel : Panel
    {
        public delegate void DropDownPanelEventHandler(object sender, DropDownPanelEventArgs e);
        /// <summary>nach dem Ein- oder Ausklappen (wenn die Höhe erreicht ist)</summary>
        public event DropDownPanelEventHandler StatusChanged;

        /// <summary>Kopfzeile; Aufrufer fügen hier eigene Controls ein</summary>
        public Panel pnlHeader = new Panel();
        private Label lblHeader = new Label();
        private PictureBox picIcon = new PictureBox(), picMinimize = new PictureBox(), picClose = new PictureBox();
        private ContextMenuStrip headerMenu = new ContextMenuStrip();
        /// <summary>
        /// Each animTimer tick moves the height by one step. collapseTimer gets its interval only
        /// from AutoCollapseDelay.
        /// </summary>
        private Timer animTimer = new Timer() { Interval = 15 }, collapseTimer = new Timer();

        /// <summary>
        /// settingBounds is true only inside setHeight, so SetBoundsCore can tell the panel's own
        /// height changes from outside ones. hot records whether the header is currently
        /// highlighted.
        /// </summary>
        private bool expanded = true, hot, sizing, moving, settingBounds;
        /// <summary>
        /// expandedHeight is the height restored on expanding, and headerHeight is the collapsed
        /// height. autoCollapseDelay -1 means the panel never collapses on its own.
        /// </summary>
        private int expandedHeight, headerHeight = 20, autoCollapseDelay = -1;
        /// <summary>
        /// Cursor offset inside the panel at mouse down. It is subtracted while moving so that the
        /// grabbed point stays under the cursor.
        /// </summary>
        private Point dragStart;
        /// <summary>
        /// Header colour saved before darkening on hover and restored when the cursor leaves.
        /// </summary>
        private Color headerBack;
        private Image iconNormal, iconOver;
        private HotTrackStyle hotTrackStyle = HotTrackStyle.Both;
        private bool showIcons, showMinimize = true, showClose = true, roundedCorners;
        /// <summary>
        /// Holds only the controls that manageControls itself hid, so expanding shows exactly those
        /// again.
        /// </summary>
        private List<Control> hiddenControls = new List<Control>();

        public AnimationSpeed ExpandAnimationSpeed { get; set; } = AnimationSpeed.Medium;
        public bool Resizeable { get; set; }
        public bool Moveable { get; set; }
        public Size MinSize { get; set; }
        /// <summary>eingeklappt werden die Controls des Panels ausgeblendet</summary>
        public bool ManageControls { get; set; }
        /// <summary>Startposition, zu der das Kopfzeilen-Menü zurückkehrt</summary>
        public Point HomeLocation { get; set; }
        /// <summary>Kontextmenü der Kopfzeile (Ein-/Ausklappen, Startposition)</summary>
        public bool EnableHeaderMenu { get; set; }

        public DropDownPanel()
        {
            expandedHeight = Height;
            // named, so CLang.changeCaptions looks up their own keys and keeps HeaderText
            pnlHeader.Name = "pnlHeader"; lblHeader.Name = "lblHeader";
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = headerHeight;
            picIcon.Dock = DockStyle.Left; picIcon.SizeMode = PictureBoxSizeMode.Zoom; picIcon.Visible = false;
            foreach (var p in new[] { picClose, picMinimize })
            {
                p.Dock = DockStyle.Right; p.Width = 16; p.SizeMode = PictureBoxSizeMode.CenterImage; p.Visible = false;
                pnlHeader.Controls.Add(p);
            }
            lblHeader.Dock = DockStyle.Fill; lblHeader.TextAlign = ContentAlignment.MiddleLeft;
            pnlHeader.Controls.Add(lblHeader);
            pnlHeader.Controls.Add(picIcon);
            // A Fill control has to be at the front of the z-order so that it is laid out last and
            // takes only the space left by the docked icons.
            lblHeader.BringToFront();
            Controls.Add(pnlHeader);
            // the callers' header controls go in front of the header label that fills the rest
            pnlHeader.ControlAdded += (s, e) => e.Control.BringToFront();
            picClose.Image = icon("exit");
            picMinimize.Click += (s, e) => SwitchStatus();
            // Closing only hides the panel. It stays in its parent and can be shown again.
            picClose.Click += (s, e) => Visible = false;
            headerMenu.Items.Add("Ein-/Ausklappen", null, (s, e) => SwitchStatus());
            headerMenu.Items.Add("Startposition", null, (s, e) => Location = HomeLocation);
            // Each child control gets its own mouse events, so the same handlers are attached to
            // the header, the label and the icon. The minimize and close icons are left out, so
            // clicking them neither starts a move nor toggles on double-click.
            foreach (Control c in new Control[] { pnlHeader, lblHeader, picIcon })
            {
                c.MouseEnter += (s, e) => setHot(true);
                c.MouseLeave += (s, e) => setHot(false);
                c.MouseDown += header_MouseDown;
                c.MouseMove += header_MouseMove;
                c.MouseUp += (s, e) => moving = false;
                c.DoubleClick += (s, e) => SwitchStatus();
            }
            pnlHeader.Paint += pnlHeader_Paint;
            animTimer.Tick += animTimer_Tick;
            // The panel's MouseLeave also fires when the cursor moves onto one of its child
            // controls. The tick therefore checks the real cursor position, and the timer keeps
            // rechecking until the cursor is outside.
            collapseTimer.Tick += (s, e) => { if (!ClientRectangle.Contains(PointToClient(Cursor.Position))) { collapseTimer.Stop(); Expanded = false; } };
            MouseLeave += (s, e) => { if (autoCollapseDelay > 0 && expanded) collapseTimer.Start(); };
            // Sets the initial minimize image. Both icons stay hidden because showIcons starts
            // false.
            updateIcons();
        }

        private static Image icon(string name)
        {
            // Any failed lookup gives null, so the PictureBox stays empty instead of throwing.
            try { return (Image)Resources.Icons.ResourceManager.GetObject(name); } catch { return null; }
        }

        public string HeaderText { get { return lblHeader.Text; } set { lblHeader.Text = value; } }
        public Font HeaderFont { get { return lblHeader.Font; } set { lblHeader.Font = value; } }
        public Image HeaderIconNormal { get { return iconNormal; } set { iconNormal = value; picIcon.Image = value; picIcon.Visible = value != null; } }
        public Image HeaderIconOver { get { return iconOver; } set { iconOver = value; } }
        /// <summary>
        /// Clears the highlight under the old style first. Otherwise, for example, a darkened back
        /// colour or a bold font from the previous style would remain.
        /// </summary>
        public HotTrackStyle HotTrackStyle { get { return hotTrackStyle; } set { setHot(false); hotTrackStyle = value; } }
        /// <summary>Zeit in ms, nach der das Panel einklappt, wenn die Maus es verlassen hat (-1: nie)</summary>
        public int AutoCollapseDelay { get { return autoCollapseDelay; } set { autoCollapseDelay = value; if (value > 0) collapseTimer.Interval = value; } }
        public bool ShowIcons { get { return showIcons; } set { showIcons = value; updateIcons(); } }
        public bool ShowMinimizeIcon { get { return showMinimize; } set { showMinimize = value; updateIcons(); } }
        public bool ShowCloseIcon { get { return showClose; } set { showClose = value; updateIcons(); } }
        public void setIconVisible(bool visible) { ShowIcons = visible; }

        public int HeaderHeight
        {
            get { return headerHeight; }
            // When collapsed, the panel follows the new header height at once. The expanded height
            // is untouched.
            set { headerHeight = pnlHeader.Height = value; picIcon.Width = value; if (!expanded) setHeight(value); }
        }

        public bool RoundedCorners { get { return roundedCorners; } set { roundedCorners = value; updateRegion(); } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                // Setting the same value does nothing, so no event is raised and no animation
                // restarts.
                if (value == expanded) return;
                expanded = value;
                updateIcons();
                // Controls are hidden before the collapse animation starts and shown again before
                // the expansion begins.
                if (ManageControls) manageControls();
                // Without a handle or while hidden, the panel jumps straight to the target and
                // StatusChanged is raised synchronously. If the value is switched mid-animation,
                // the running timer simply heads for the new target.
                bool animate = ExpandAnimationSpeed != AnimationSpeed.NoAnimation && IsHandleCreated && Visible;
                if (animate) animTimer.Start();
                else
                {
                    // Stopped so a running animation cannot overwrite the jump.
                    animTimer.Stop();
                    setHeight(expanded ? expandedHeight : headerHeight);
                    OnStatusChanged();
                }
            }
        }

        /// <summary>schaltet zwischen ein- und ausgeklappt um</summary>
        public void SwitchStatus() { Expanded = !expanded; }

        /// <summary>klappt aus (expand) oder ein, mit oder ohne Animation</summary>
        public void SwitchStatus(bool expand, bool animate = false)
        {
            var speed = ExpandAnimationSpeed;
            // Forces an immediate change and restores the speed afterwards. With animate true the
            // configured speed applies, which may itself be NoAnimation.
            if (!animate) ExpandAnimationSpeed = AnimationSpeed.NoAnimation;
            Expanded = expand;
            ExpandAnimationSpeed = speed;
        }

        protected virtual void OnStatusChanged()
        {
            if (StatusChanged != null) StatusChanged(this, new DropDownPanelEventArgs(expanded));
        }

        private void animTimer_Tick(object sender, EventArgs e)
        {
            int step;
            switch (ExpandAnimationSpeed)
            {
                case AnimationSpeed.High: step = 40; break;
                case AnimationSpeed.Low: step = 10; break;
                case AnimationSpeed.SuperSlow: step = 4; break;
                default: step = 20; break;
            }
            int target = expanded ? expandedHeight : headerHeight;
            // The step is clamped to the target. Example: collapsing from 100 to a 20 px header at
            // High (40) gives 60, then 20, and the timer stops.
            int h = Height < target ? Math.Min(target, Height + step) : Math.Max(target, Height - step);
            setHeight(h);
            if (h == target) { animTimer.Stop(); OnStatusChanged(); }
        }

        private void setHeight(int h)
        {
            // The flag makes SetBoundsCore pass this height through unchanged.
            settingBounds = true;
            Height = h;
            settingBounds = false;
        }

        /// <summary>Eingeklappt bleibt die Höhe die der Kopfzeile; eine neue Höhe gilt beim Ausklappen.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!settingBounds && (specified & BoundsSpecified.Height) != 0)
            {
                // Height set from outside, such as by user code, layout or corner resizing,
                // becomes the height to expand to.
                expandedHeight = height;
                // While collapsed or animating, the current height is kept. Example: collapsed at
                // 20, setting Height = 300 keeps 20, and the next expand animates to 300. A change
                // during an expand animation redirects it, because each tick reads expandedHeight.
                if (!expanded || animTimer.Enabled) height = Height;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The corner path depends on width and height, so it is rebuilt on every resize.
            updateRegion();
        }

        private void updateRegion()
        {
            // Panels smaller than 10 px stay rectangular.
            if (!roundedCorners || Width < 10 || Height < 10) { Region = null; return; }
            var path = new GraphicsPath();
            // Each arc is drawn in an 8×8 box, which gives a corner radius of 4. Subtracting 1
            // keeps the right and bottom arcs inside the last pixel.
            int r = 8;
            path.AddArc(0, 0, r, r, 180, 90);
            path.AddArc(Width - r - 1, 0, r, r, 270, 90);
            path.AddArc(Width - r - 1, Height - r - 1, r, r, 0, 90);
            path.AddArc(0, Height - r - 1, r, r, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }

        private void updateIcons()
        {
            // The image shows the action available: minimize while expanded, expand while
            // collapsed.
            picMinimize.Image = icon(expanded ? "minimize" : "expand");
            picMinimize.Visible = showIcons && showMinimize;
            picClose.Visible = showIcons && showClose;
        }

        private void manageControls()
        {
            if (!expanded)
            {
                foreach (Control c in Controls)
                    if (c != pnlHeader && c.Visible) { hiddenControls.Add(c); c.Visible = false; }
            }
            else
            {
                foreach (var c in hiddenControls) c.Visible = true;
                // Clearing the list keeps repeated toggles from collecting duplicates.
                hiddenControls.Clear();
            }
        }

        /// <summary>Hervorheben der Kopfzeile unter der Maus nach HotTrackStyle</summary>
        private void setHot(bool on)
        {
            // Enter events come from several header controls. Without this guard, a second
            // darkening would save the already darkened colour as headerBack.
            if (on == hot) return;
            hot = on;
            if (iconOver != null) picIcon.Image = on ? iconOver : iconNormal;
            switch (hotTrackStyle)
            {
                case HotTrackStyle.Both:
                case HotTrackStyle.FillingOnly:
                    if (on) { headerBack = pnlHeader.BackColor; pnlHeader.BackColor = ControlPaint.Dark(headerBack, 0.05f); }
                    else pnlHeader.BackColor = headerBack;
                    break;
                case HotTrackStyle.Text:
                    // Restores the header's ForeColor rather than a saved label colour.
                    lblHeader.ForeColor = on ? SystemColors.HotTrack : pnlHeader.ForeColor;
                    break;
                case HotTrackStyle.BolderText:
                    lblHeader.Font = new Font(lblHeader.Font, on ? FontStyle.Bold : FontStyle.Regular);
                    break;
            }
            // The repaint lets pnlHeader_Paint draw or erase the outline.
            pnlHeader.Invalidate();
        }

        private void pnlHeader_Paint(object sender, PaintEventArgs e)
        {
            // Both draws the fill and the outline, while LinesOnly draws only the outline. The -1
            // keeps the right and bottom edges inside the header.
            if (hot && (hotTrackStyle == HotTrackStyle.Both || hotTrackStyle == HotTrackStyle.LinesOnly))
                e.Graphics.DrawRectangle(SystemPens.Highlight, 0, 0, pnlHeader.Width - 1, pnlHeader.Height - 1);
        }

        private void header_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && EnableHeaderMenu) headerMenu.Show(Cursor.Position);
            if (e.Button != MouseButtons.Left || !Moveable) return;
            moving = true;
            // Uses Cursor.Position rather than e.Location, because e is relative to whichever
            // header child was clicked.
            dragStart = PointToClient(Cursor.Position);
            // The panel is raised above its siblings while it is dragged.
            BringToFront();
        }

        private void header_MouseMove(object sender, MouseEventArgs e)
        {
            if (moving && Parent != null)
            {
                var p = Parent.PointToClient(Cursor.Position);
                // Example: grabbed at (30,5), with the cursor now at (200,100) in the parent,
                // Location becomes (170,95).
                Location = new Point(p.X - dragStart.X, p.Y - dragStart.Y);
            }
        }

        // Ziehen an der rechten unteren Ecke (8 px) ändert die Größe, nicht kleiner als MinSize.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only presses on the panel's own surface arrive here. A hit means an 8×8 px corner
            // while expanded.
            sizing = Resizeable && expanded && e.X >= Width - 8 && e.Y >= Height - 8;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool grip = Resizeable && expanded && e.X >= Width - 8 && e.Y >= Height - 8;
            // The cursor is managed only when Resizeable, so an otherwise set Cursor is left
            // alone.
            if (Resizeable) Cursor = grip || sizing ? Cursors.SizeNWSE : Cursors.Default;
            // e is in panel coordinates, so the cursor position becomes the new size, and that
            // size passes through SetBoundsCore into expandedHeight. Example: MinSize (100,50),
            // header 20, cursor (80,30) gives a size of (100,50).
            if (sizing) Size = new Size(Math.Max(MinSize.Width, e.X), Math.Max(Math.Max(MinSize.Height, headerHeight), e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            sizing = false;
        }
    }
}
