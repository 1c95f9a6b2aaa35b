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
    }
}
