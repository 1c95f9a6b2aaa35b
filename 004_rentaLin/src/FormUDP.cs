/*
 * Builds a small window in code with a port spinner, a Start/Stop button and a log list, and turns
 * the button into a toggle for one clsUDP listener. Starting creates the listener on the chosen
 * port, checks bEstablished and subscribes dataRcvd. A second press or closing the form runs stop,
 * which unsubscribes and releases the listener. Every received datagram becomes one log line,
 * which is posted back to the form's thread.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using dravivio;
using SmallDHCPServer_C;

namespace rentaLin
{
    /// <summary>
    /// UDP data: listens on a port (as UdpVehicleSimu does, through clsUDP) and lists each
    /// received vehicle packet with the fields of its layout (UdpVehicleCMD / C_job: get_set at 14,
    /// tcu_no at 20, idx at 21, veh_no at 22, done at 503).
    /// </summary>
    public class FormUDP : Form
    {
        NumericUpDown num_port;
        Button btn_start;
        ListBox list_data;
        clsUDP udp;

        public FormUDP()
        {
            Name = "FormUDP";
            Text = "UDP";
            ClientSize = new Size(700, 400);
            // The same port value is passed as both clsUDP constructor arguments.
            num_port = new NumericUpDown { Name = "num_port", Location = new Point(8, 8), Size = new Size(80, 20), Maximum = 65535, Value = 2500 };
            btn_start = new Button { Name = "btn_start", Location = new Point(96, 6), Size = new Size(90, 24), Text = "Start" };
            list_data = new ListBox
            {
                Name = "list_data", Location = new Point(8, 36), Size = new Size(684, 356), Font = new Font(FontFamily.GenericMonospace, 8.25f),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            btn_start.Click += btn_start_Click;
            Controls.AddRange(new Control[] { num_port, btn_start, list_data });
            // Closing the form stops listening, so no packet is logged into a form that is going
            // away.
            FormClosing += (s, e) => stop();
            CLang.changeCaptions(this, Name + "_");
        }

        void btn_start_Click(object sender, EventArgs e)
        {
            // The udp field doubles as the running flag: non-null means listening, so this press
            // acts as Stop.
            if (udp != null) { stop(); return; }
            udp = new clsUDP((int)num_port.Value, (int)num_port.Value, null);
            // On failure the error text is logged and udp goes back to null, so the next press
            // tries to start again.
            if (!udp.bEstablished)
            {
                list_data.Items.Add(udp.error);
                udp = null;
                return;
            }
            udp.DataRcvd += dataRcvd;
            btn_start.Text = "Stop";
        }

        void stop()
        {
            if (udp == null) return;
            // Unsubscribing comes first so no further packet is logged. A second call to stop
            // returns at once because of the null check.
            udp.DataRcvd -= dataRcvd;
            udp.StopListener();
            udp = null;
            btn_start.Text = "Start";
        }

        void dataRcvd(byte[] d, IPEndPoint ep)
        {
            string s = DateTime.Now.ToString("HH:mm:ss.fff") + " " + ep + " len " + d.Length;
            // Fields are decoded only from 512 bytes up, which covers the highest offset 503; a
            // 100-byte packet shows only time, sender and "len 100".
            if (d.Length >= 512)
                s += string.Format("  get_set {0}  tcu {1}  idx {2}  veh {3}  done {4}", d[14], d[20], d[21], DRAVIVIO.ToUInt16(d, 22, true), d[503]);
            // BeginInvoke queues the list update on the form's thread, and setting TopIndex keeps
            // the newest line in view.
            BeginInvoke((Action)(() => { list_data.Items.Add(s); list_data.TopIndex = list_data.Items.Count - 1; }));
        }
    }
}
