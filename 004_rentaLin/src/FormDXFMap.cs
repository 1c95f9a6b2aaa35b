/*
 * Shows map geometry drawn onto a PictureBox (panel1) inside an auto-scrolling panel, in a window
 * that opens maximized. Callers size the drawing surface with setPan, then draw lines, curved
 * arrows, text, arcs and circles through the draw methods into a Graphics they supply. Every draw
 * method shifts X by offset and flips Y against panel1.Height, so callers pass coordinates whose Y
 * grows upward from the bottom margin. The window is moved to startposition only once it is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace rentaLin
{
    public class FormDXFMap : Form
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDXFMap));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.PictureBox();
            this.scroll_handle = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(996, 597);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 595);
            this.panel1.TabIndex = 0;
            this.panel1.TabStop = false;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // scroll_handle
            // 
            this.scroll_handle.Location = new System.Drawing.Point(0, 0);
            this.scroll_handle.Name = "scroll_handle";
            this.scroll_handle.Size = new System.Drawing.Size(0, 0);
            this.scroll_handle.TabIndex = 2;
            this.scroll_handle.Text = "checkBox1";
            this.scroll_handle.UseVisualStyleBackColor = true;
            // 
            // FormDXFMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 601);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.scroll_handle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDXFMap";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FormDXFMap_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.PictureBox panel1;
        public System.Windows.Forms.CheckBox scroll_handle;

        /// <summary>
        /// offset is stored before InitializeComponent and must be set before any draw or setPan
        /// call, because all of them add it as a margin.
        /// </summary>
        public FormDXFMap(Point offset, Point startposition)
        {
            this.offset = offset;
            InitializeComponent();
            this.startposition = startposition;
        }
        /// <summary>
        /// Last unscaled drawing size; it stays 0×0 until setPan(SizeF) runs, so scaling by a
        /// factor before that leaves only the 2×offset margins.
        /// </summary>
        SizeF mySize;
        /// <summary>
        /// Scales the remembered size and re-applies it, e.g. 400×300 with factor 2 becomes
        /// 800×600, and panel1 becomes 800+2·offset.X wide.
        /// </summary>
        public void setPan(float factor)
        {
            mySize.Height *= factor;
            mySize.Width *= factor;
            setPan(mySize);
        }

        /// <summary>
        /// The surface gets offset added on both sides; the size is rounded to whole pixels.
        /// </summary>
        public void setPan(SizeF s)
        {
            mySize = s;
            panel1.SuspendLayout();
            panel1.Height = (int)Math.Round(s.Height) + offset.Y*2;
            panel1.Width = (int)Math.Round(s.Width) + offset.X*2;
            panel1.ResumeLayout();
        }
        Point offset, startposition;


        /// <summary>
        /// Needs at least four points; the first four are converted to screen coordinates in place,
        /// so the caller's array is changed. pts[0] and pts[3] serve as the curve's ends and
        /// pts[1], pts[2] as its inner points for the arrow.
        /// </summary>
        public void drawArrow(Pen p, PointF[] pts, Graphics gr)
        {
            for (int a = 0; a < 4; a++)
            {// invert y
                pts[a].X += offset.X;
                pts[a].Y = panel1.Height - offset.Y - pts[a].Y;
            }
            gr.DrawCurve(p, pts);
            Arrows.ArrowRenderer ar = new Arrows.ArrowRenderer(7f, 0.5235988f, true);
            ar.DrawArrowOnCurve(gr, p, new SolidBrush(System.Drawing.Color.White), pts[0], pts[3], pts[1], pts[2]);
        }
        public void drawMe(Pen p, PointF p1, PointF p2, Graphics gr)
        {
            // Example: panel1.Height 600, offset.Y 10 and p1.Y 50 give screen Y 600−10−50 = 540.
            PointF p1n = new PointF(p1.X + offset.X, panel1.Height - offset.Y - p1.Y);// invert y
            PointF p2n = new PointF(p2.X + offset.X, panel1.Height - offset.Y - p2.Y);
            gr.DrawLine(p, p1n, p2n);
        }
        public void drawMeTxt(Brush b, PointF location, string text, double height, Graphics gr)
        {
            // Heights below 8 are raised to 8 and the rest truncated; the text is moved left by h
            // and up by h/2, e.g. height 5 gives h = 8, X−8 and Y−4.
            int h = (int)(height < 8 ? 8 : height);
            PointF pn = new PointF(location.X + offset.X - h, panel1.Height - offset.Y - location.Y - h/2);
            gr.DrawString(text, new System.Drawing.Font("Arial", h), b, pn);
        }

        public void drawMeArc(Pen p, PointF c, float r, float start, float sweep, Graphics gr)
        {
            try
            {
                PointF cn = new PointF(c.X + offset.X, panel1.Height - offset.Y - c.Y);
                // Both angles are negated because Y is flipped, so counter-clockwise angles given
                // in map space come out correctly on screen; any exception is swallowed and the
                // arc is skipped.
                gr.DrawArc(p, cn.X - r, cn.Y - r, 2 * r, 2 * r, start * -1, sweep * -1);
            }
            catch { }

        }
        public void drawMeCircle(Pen p, PointF c, float r, Graphics gr)
        {
            PointF cn = new PointF(c.X + offset.X, panel1.Height - offset.Y - c.Y);
            gr.DrawEllipse(p, cn.X - r, cn.Y - r, 2 * r, 2 * r);
        }

        /// <summary>
        /// Disposes every child control of the picture box, then repaints the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (Control c in panel1.Controls)
                c.Dispose();
            this.Refresh();
        }


        private void panel1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applied on Shown, after the form has appeared, so the window ends at the caller's start
        /// position.
        /// </summary>
        private void FormDXFMap_Shown(object sender, EventArgs e)
        {
            Left = startposition.X;
            Top = startposition.Y;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
