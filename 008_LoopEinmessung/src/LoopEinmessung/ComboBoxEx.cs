/*
 * Extends the standard combo box to draw each entry itself. When an item is a ComboBoxExItem with
 * an image index, it places an image from the assigned ImageList before the text. The constructor
 * switches to owner-drawn fixed-height mode so OnDrawItem runs for every entry, and any failure
 * while drawing falls back to plain text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace LoopEinmessung
{
    public class ComboBoxEx : System.Windows.Forms.ComboBox
    {
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;
        public ComboBoxEx()
        {
            InitializeComponent();
            // Without owner drawing, OnDrawItem is never called and no images would appear.
            DrawMode = DrawMode.OwnerDrawFixed;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }
        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            ea.DrawBackground();
            ea.DrawFocusRectangle();
            ComboBoxExItem item;
            Size sizeImage = imageList.ImageSize;
            Rectangle rectangle = ea.Bounds;
            try
            {
                // The cast throws for items that are not ComboBoxExItem, and Items[-1] throws when
                // no list entry is being drawn; both cases land in the catch below.
                item = (ComboBoxExItem)this.Items[ea.Index];
                if (item.ImageIndex != -1)
                {
                    imageList.Draw(ea.Graphics, rectangle.Left, rectangle.Top, item.ImageIndex);
                    // The text starts right after the image; for example, with a 16-pixel-wide
                    // image and bounds left at 0, it starts at x = 16.
                    ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor),
                    rectangle.Left + sizeImage.Width, rectangle.Top);
                }
                else
                {
                    ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor),
                    rectangle.Left, rectangle.Top);
                }
            }
            catch
            {
                // Index -1 means no list entry is being drawn, so the control's own Text is shown
                // instead.
                if (ea.Index != -1)
                {
                    ea.Graphics.DrawString(this.Items[ea.Index].ToString(), ea.Font,
                        new SolidBrush(ea.ForeColor), rectangle.Left, rectangle.Top);
                }
                else
                {
                    ea.Graphics.DrawString(this.Text, ea.Font,
                    new SolidBrush(ea.ForeColor), rectangle.Left, rectangle.Top);
                }
            }
            base.OnDrawItem(ea);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
