/*
 * Sends the bytes written in a txCheck(...) example line to the FB and prints the response body,
 * or the exception, with the elapsed milliseconds. dbgPrint receives debug lines, lets through
 * only the categories whose box is ticked, and print colours each line by the red and green word
 * lists before appending it. When the user closes the window it only hides, so the same instance
 * and its output stay available.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using fb_configurator.protocol;
using utility;

namespace fb_configurator
{
    /// <summary>
    /// Extended check console: runs a txCheck line of the example list against the FB and shows the
    /// debug output; words of the red/green lists colour the output lines.
    /// </summary>
    public class FormCheck : Form
    {
        private ValvimexFb m_fb;
        public ComboBox cb_example = new ComboBox();
        public RichTextBox rtb_show_red = new RichTextBox();
        public RichTextBox rtb_show_green = new RichTextBox();
        public CheckBox check_dbg = new CheckBox();
        public CheckBox check_vcom = new CheckBox();
        public CheckBox check_rcp = new CheckBox();
        public CheckBox check_seq = new CheckBox();
        public CheckBox check_other = new CheckBox();
        private RichTextBox rtb_output = new RichTextBox();
        private Button btn_run = new Button();

        public FormCheck(ValvimexFb fb, string programName)
        {
            m_fb = fb;
            Name = "FormCheck";
            Text = programName + " - Check";
            ClientSize = new Size(800, 560);
            cb_example.SetBounds(8, 8, 680, 24);
            btn_run.SetBounds(696, 7, 96, 26);
            btn_run.Text = "txCheck";
            btn_run.Click += btn_run_Click;
            int x = 8;
            foreach (CheckBox c in new CheckBox[] { check_dbg, check_vcom, check_rcp, check_seq, check_other })
            {
                c.Name = c == check_dbg ? "check_dbg" : c == check_vcom ? "check_vcom" : c == check_rcp ? "check_rcp" : c == check_seq ? "check_seq" : "check_other";
                // Names start with "check_", so Substring(6) leaves the category word, for example
                // "dbg".
                c.Text = c.Name.Substring(6);
                c.SetBounds(x, 38, 90, 22);
                x += 96;
            }
            rtb_show_red.SetBounds(8, 64, 388, 80);
            rtb_show_green.SetBounds(404, 64, 388, 80);
            rtb_output.SetBounds(8, 150, 784, 402);
            rtb_output.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtb_output.Font = new Font(FontFamily.GenericMonospace, 9);
            Controls.AddRange(new Control[] { cb_example, btn_run, check_dbg, check_vcom, check_rcp, check_seq, check_other, rtb_show_red, rtb_show_green, rtb_output });
            // Only a user close is turned into Hide; other close reasons still close the form.
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        public void dbgPrint(string message)
        {
            // the protocol layers' lines by their prefix (">>VCOM/Tx", "<RCP/Rx", "SEQ"), "dbg:" lines, the rest
            string t = message.TrimStart('<', '>');
            // "dbg:" anywhere in the line wins first. The other categories are matched on the text
            // after the leading '<' and '>' characters, so ">>VCOM/Tx ..." goes by check_vcom and
            // a line with no known prefix goes by check_other.
            bool show = message.Contains("dbg:") ? check_dbg.Checked
                : t.StartsWith("VCOM/") ? check_vcom.Checked
                : t.StartsWith("RCP/") ? check_rcp.Checked
                : t.StartsWith("SEQ") ? check_seq.Checked
                : check_other.Checked;
            if (show) print(message);
        }

        /// <summary>A line of the console, coloured by the red and green word lists.</summary>
        void print(string message)
        {
            Color color = Color.Black;
            // Blank list lines are ignored. The green list is checked after the red one, so a line
            // matching both is shown green.
            foreach (string w in rtb_show_red.Lines) if (w.Trim() != "" && message.Contains(w.Trim())) color = Color.Red;
            foreach (string w in rtb_show_green.Lines) if (w.Trim() != "" && message.Contains(w.Trim())) color = Color.Green;
            // Moving the selection to the end before setting the colour limits the colour to the
            // text appended next.
            rtb_output.SelectionStart = rtb_output.TextLength;
            rtb_output.SelectionColor = color;
            rtb_output.AppendText(message + "\n");
            rtb_output.ScrollToCaret();
        }

        public void dbgPrint(string format, params object[] args)
        {
            dbgPrint(string.Format(format, args));
        }

        /// <summary>
        /// Runs the selected line: txCheck("[&gt;RCP ]0x.. 0x..", timeoutMs: n, expected: "...",
        /// expectedException: "...") sends the bytes and reports the response or the exception.
        /// </summary>
        private void btn_run_Click(object sender, EventArgs e)
        {
            // Captures the quoted byte text and an optional timeoutMs number from the first
            // txCheck( in the line.
            Match m = Regex.Match(cb_example.Text, "txCheck\\(\"(?<data>[^\"]*)\"(\\s*,\\s*timeoutMs:\\s*(?<t>\\d+))?");
            Match mx = Regex.Match(cb_example.Text, "expectedException:\\s*\"(?<x>[^\"]*)\"");
            // A literal \n in the line stands for a line break in a multi-line exception message.
            // Without the argument, a placeholder text is used that a real message is unlikely to
            // appear in.
            string expectedException = mx.Success ? mx.Groups["x"].Value.Replace("\\n", "\n") : "<no exception expected>";
            if (!m.Success) { print("no txCheck(...) in the line"); return; }
            // ">RCP 0x10 0x03" becomes " 10 03", the form hexBytes is given here.
            string data = m.Groups["data"].Value.Replace(">RCP", "").Replace("0x", "");
            byte[] bytes;
            try { bytes = Utils.hexBytes(data, " ", true); }
            catch (Exception ex) { print("took: " + ex.Message); return; }
            if (bytes.Length < 2) { print("took: at least opcode and command are needed"); return; }
            // Without timeoutMs the request waits 1000 ms.
            int timeoutMs = m.Groups["t"].Success ? int.Parse(m.Groups["t"].Value) : 1000;
            DateTime start = DateTime.Now;
            m_fb.tx(bytes, 0, -1, timeoutMs,
                delegate (ProtocolPacket responsePacket)
                {
                    ProtocolPacket.Region body = responsePacket.GetBody();
                    // The body is printed as space-separated 0x.. bytes, in the same form as the
                    // input line.
                    print(string.Format("took {0:0} ms: <RCP {1}", (DateTime.Now - start).TotalMilliseconds, Utils.hexString(body.bytes, body.offset, body.length, -1, "", " ", "0x")));
                },
                delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    // an exception the line expects is a pass ("took"), any other one a failure
                    bool expected = expectedException.Contains(ex.Message);
                    // The test is whether the expected text contains the received message, so a
                    // partial expected text passes only if it still includes the whole message.
                    print(string.Format("{0} {1:0} ms: exception {2}", expected ? "took" : "FAILED after", (DateTime.Now - start).TotalMilliseconds, ex.Message));
                });
        }
    }
}
