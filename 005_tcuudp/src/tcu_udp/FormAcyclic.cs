/*
 * Builds the window in code: text boxes for index, subindex and data, Read and Write buttons, and
 * a read-only grid bound to ds.answers. Read and Write parse the text boxes, call
 * TCUCfgMain.ReadPDO or WritePDO, and log each call as one answers row with address, byte count,
 * status and data. readSpecialVeh lets other code use the same read path for object 0x2000. Rows
 * are only ever added, so the grid grows with every command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace tcu_udp
{
    /// <summary>
    /// Acyclic command window: reads and writes CoE objects of the TCU on the EtherCAT bus through
    /// TCUCfgMain.ReadPDO/WritePDO and lists the answers (DSacyclic.answers).
    /// </summary>
    public class FormAcyclic : Form
    {
        DSacyclic ds;
        TextBox txt_idx = new TextBox();
        TextBox txt_sub = new TextBox();
        TextBox txt_data = new TextBox();
        Button btn_read = new Button();
        Button btn_write = new Button();
        DataGridView grid_answers = new DataGridView();

        public FormAcyclic(DSacyclic ds)
        {
            this.ds = ds;
            Text = "Azyklisch";
            Name = "FormAcyclic";
            ClientSize = new Size(600, 400);
            txt_idx.SetBounds(10, 10, 70, 20); txt_idx.Text = "0x2000";
            txt_sub.SetBounds(90, 10, 50, 20); txt_sub.Text = "0x01";
            txt_data.SetBounds(150, 10, 250, 20);
            btn_read.SetBounds(410, 8, 85, 23); btn_read.Text = "Lesen"; btn_read.Name = "btn_read";
            btn_write.SetBounds(505, 8, 85, 23); btn_write.Text = "Schreiben"; btn_write.Name = "btn_write";
            grid_answers.SetBounds(10, 40, 580, 350);
            grid_answers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid_answers.ReadOnly = true;
            // Because of this binding, rows added by read and the Write handler show up without
            // refreshing the grid.
            grid_answers.DataSource = ds.answers;
            // The parsed values are cast to ushort and byte, so any higher bits are dropped.
            btn_read.Click += (s, e) => read((ushort)DRAVIVIO.str2long(txt_idx.Text), (byte)DRAVIVIO.str2long(txt_sub.Text));
            btn_write.Click += btn_write_Click;
            Controls.AddRange(new Control[] { txt_idx, txt_sub, txt_data, btn_read, btn_write, grid_answers });
            CLang.setLang(CLang.language, this, Name + "_");
        }

        DSacyclic.answersRow read(ushort idx, byte sub)
        {
            byte[] buffer = new byte[1024];
            // len goes in as the buffer size and is read back after the call as the number of
            // bytes to keep.
            int len = buffer.Length;
            TCUCfgMain.ReadPDO(idx, sub, ref len, buffer);
            if (!TCUCfgMain.ecReadWrite.bDone) len = 0;   // timed out: nothing was read
            // The length is clamped to 0..1024, so a negative length gives empty data and a larger
            // one keeps the whole buffer; len 4 copies the first four bytes.
            byte[] data = new byte[Math.Max(0, Math.Min(len, buffer.Length))];
            Array.Copy(buffer, data, data.Length);
            // Status is "0x00" only when bytes came back, so a read of zero bytes also shows
            // "0x01". The row is returned so callers such as readSpecialVeh can use its data.
            return ds.answers.AddanswersRow(DRAVIVIO.int2hex(idx, DRAVIVIO.TABTYP.HEX_NOTATION, true) + ":" + DRAVIVIO.int2hex(sub, DRAVIVIO.TABTYP.t_byte, true),
                data.Length, data.Length > 0 ? "0x00" : "0x01", data);
        }

        private void btn_write_Click(object sender, EventArgs e)
        {
            // Tokens are split on spaces or commas with empty entries dropped. Each token without
            // the prefix gets "0x" added, so "12" is parsed as "0x12".
            string[] toks = txt_data.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] data = Array.ConvertAll(toks, t => (byte)DRAVIVIO.str2long(t.StartsWith("0x") ? t : "0x" + t));
            ushort idx = (ushort)DRAVIVIO.str2long(txt_idx.Text);
            byte sub = (byte)DRAVIVIO.str2long(txt_sub.Text);
            bool ok = TCUCfgMain.WritePDO(idx, sub, data.Length, data);
            // The address label is the raw text, unlike read, which formats it, and the status
            // comes from WritePDO's result.
            ds.answers.AddanswersRow(txt_idx.Text + ":" + txt_sub.Text, data.Length, ok ? "0x00" : "0x01", data);
        }

        /// <summary>Reads the vehicle's object 0x2000 at subindex subHex ("0x50" ...).</summary>
        public DSacyclic.answersRow readSpecialVeh(string subHex)
        {
            return read(0x2000, (byte)DRAVIVIO.str2long(subHex));
        }
    }
}
