/*
 * Builds one check box per bit of flag.value at construction, labelled with the bit number and the
 * matching flags row's description. Nothing is written back until OK, which rebuilds the whole
 * 16-bit value from the boxes; Cancel or closing the window leaves flag untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    /// <summary>
    /// Segment flag dialog: the 16 bits of a segment's flag word as check boxes, named by the
    /// project's flag texts (DS.flags, nr 0..15). OK writes the ticked bits into flag.value; without
    /// the edit right the boxes are read only.
    /// </summary>
    public class FormFlags : Form
    {
        Flag flag;
        /// <summary>
        /// Index i holds bit i, the same mapping used when reading and when writing the value.
        /// </summary>
        CheckBox[] bits = new CheckBox[16];
        Button btn_ok, btn_cancel;

        public FormFlags(Flag flag, DS dS, bool canEdit)
        {
            this.flag = flag;
            Name = "FormFlags";
            Text = "Flags 0x" + flag.txt;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Sixteen rows of 22 pixels each, plus 50 for the button row.
            ClientSize = new Size(330, 16 * 22 + 50);
            for (int i = 0; i < 16; i++)
            {
                // With no flags row or a null description, the label shows only the two-digit
                // number, for example "07".
                DS.flagsRow r = dS.flags.FindBynr((byte)i);
                bits[i] = new CheckBox
                {
                    Name = "check_bit" + i,
                    Location = new Point(10, 6 + 22 * i),
                    Size = new Size(310, 20),
                    Text = i.ToString("00") + "  " + (r != null && !r.IsdescriptionNull() ? r.description : ""),
                    Checked = (flag.value & (1 << i)) != 0,
                    Enabled = canEdit
                };
                Controls.Add(bits[i]);
            }
            // With OK disabled, a user without the edit right can only leave without writing, so
            // flag.value stays as it was.
            btn_ok = new Button { Name = "btn_ok", Text = "OK", Location = new Point(160, 16 * 22 + 14), Size = new Size(75, 26), Enabled = canEdit };
            btn_cancel = new Button { Name = "btn_cancel", Text = "Abbrechen", Location = new Point(245, 16 * 22 + 14), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            btn_ok.Click += btn_ok_Click;
            Controls.Add(btn_ok);
            Controls.Add(btn_cancel);
            AcceptButton = btn_ok;
            CancelButton = btn_cancel;
            CLang.changeCaptions(this, Name + "_");
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Starting from zero means unticked bits are cleared; ticking boxes 0 and 2 gives
            // 0x0005, and box 15 alone gives 0x8000.
            ushort v = 0;
            for (int i = 0; i < 16; i++)
                if (bits[i].Checked) v |= (ushort)(1 << i);
            flag.value = v;
            DialogResult = DialogResult.OK;
        }
    }
}
