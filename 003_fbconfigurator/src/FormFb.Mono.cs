using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace fb_configurator
{
    public partial class FormFb
    {
        // Mono's SerialPort never raises DataReceived: under Mono a timer looks at the open DCS port and hands
        // what came in to the same handler (on the UI thread, as BeginInvoke would). The FB port is polled by
        // its protocol stack (SerialLayer).
        Timer serialPollMono;

        void pollSerialUnderMono(SerialPort port, SerialDataReceivedEventHandler handler)
        {
            if (null == Type.GetType("Mono.Runtime") || null != serialPollMono)
                return;
            serialPollMono = new Timer { Interval = 20 };
            serialPollMono.Tick += (s, e) => { if (port.IsOpen && 0 < port.BytesToRead) handler(port, null); };
            serialPollMono.Start();
        }

        // Mono runs a Timer's Tick outside the message loop's exception handling: the connection timers report a
        // failed or lost link by throwing, which would end the program there instead of reaching
        // Application.ThreadException (the log), as on Windows.
        bool tickExceptionsRouted;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (null == Type.GetType("Mono.Runtime") || tickExceptionsRouted)
                return;
            tickExceptionsRouted = true;
            foreach (var t in new[] { Tuple.Create(ton_connection_fb, (EventHandler)ton_connection_fb_Tick), Tuple.Create(ton_connection_dcs, (EventHandler)ton_connection_dcs_Tick) })
            {
                t.Item1.Tick -= t.Item2;
                t.Item1.Tick += (s, a) => { try { t.Item2(s, a); } catch (Exception ex) { Application.OnThreadException(ex); } };
            }
        }
    }
}
