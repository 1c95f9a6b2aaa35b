using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using fb_configurator;
using FbStandIn;
using Xunit;
using static suite.tests.DcsConfiguratorTests;

namespace suite.tests
{
    /// <summary>
    /// 003's FB jobs through ValvimexFb (protocol stack Sequence -> RCP -> Bus -> serial, the EEPROM images) and the
    /// service forms, against the FB stand-in on a socat pty pair.
    /// </summary>
    public class FbDeviceTests : IDisposable
    {
        // FormFb switches the thread's culture and CLang's language: put them back after each test
        readonly System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        readonly string language = dravivio.CLang.language;

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the values
        /// captured by the field initializers are the ones in force before that single test.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            dravivio.CLang.language = language;
        }

        internal sealed class FbLink : IDisposable
        {
            readonly Process socat;
            public readonly FbDevice dev;
            public readonly SerialPort port;
            public readonly Form form;
            public readonly ValvimexFb fb;
            public readonly ValvimexFb.Config config;

            /// <summary>With a FormFb: its own port, ValvimexFb and Config, as connectFb opens and reads them.</summary>
            public FbLink(FormFb f = null)
            {
                // A unique prefix under the temp directory, so tests and repeated runs never share
                // pty links; the two links are named prefix_a and prefix_b.
                string d = Path.Combine(Path.GetTempPath(), "fbdev_" + Guid.NewGuid().ToString("N"));
                // With the raw and echo=0 options, socat passes bytes between the two ptys
                // unchanged and does not echo them back to the sender.
                socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + d + "_a pty,raw,echo=0,link=" + d + "_b") { UseShellExecute = false, RedirectStandardError = true });
                // Waits at most 100 × 50 ms, about 5 s, for both links to appear; if they do not,
                // the loop simply ends and the opens below meet a missing path.
                for (int i = 0; i < 100 && !(File.Exists(d + "_a") && File.Exists(d + "_b")); i++) Thread.Sleep(50);
                dev = new FbDevice(d + "_b");
                dev.Start();
                // Without a FormFb, a bare Form is the owner the stack is built on.
                form = f ?? new Form();
                // Reading Handle forces the window handle to exist before ValvimexFb is built on
                // this form.
                IntPtr h = form.Handle; // the protocol stack's poll timer runs on the form's thread
                // With a FormFb, its own serialPortFb is reused, so the form and the test talk
                // over the same open port.
                port = null == f ? new SerialPort() : Get<SerialPort>(f, "serialPortFb");
                port.PortName = d + "_a"; port.BaudRate = 115200;
                OpenPty(port);
                // The same choice applies to the stack and the config: new objects, or those the
                // form already holds, so assertions see what the form sees.
                fb = null == f ? new ValvimexFb(port, form) : Get<ValvimexFb>(f, "m_valvimexFb");
                config = null == f ? new ValvimexFb.Config(fb) : Get<ValvimexFb.Config>(f, "m_valvimexFbConfig");
            }

            /// <summary>
            /// Opens the port as Mono's SerialPort.Open does, without setting DTR/RTS: a pty refuses those ioctls
            /// (the programs run with stubs/ptyshim preloaded instead, which the test host is not).
            /// </summary>
            internal static void OpenPty(SerialPort p)
            {
                // SerialPortStream is internal to Mono's System assembly, so it is reached by name
                // through reflection.
                Type st = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
                BindingFlags fi = BindingFlags.NonPublic | BindingFlags.Instance, fs = BindingFlags.NonPublic | BindingFlags.Static;
                // The stream is created without running its constructor, so only the fields set
                // below are filled in.
                object s = FormatterServices.GetUninitializedObject(st);
                // open_serial returns the file descriptor of the pty; a negative value means the
                // open failed.
                int fd = (int)st.GetMethod("open_serial", fs).Invoke(null, new object[] { p.PortName });
                Assert.True(fd >= 0, "open " + p.PortName);
                st.GetField("fd", fi).SetValue(s, fd);
                // -1 is SerialPort's infinite timeout for both reads and writes.
                st.GetField("read_timeout", fi).SetValue(s, -1);
                st.GetField("write_timeout", fi).SetValue(s, -1);
                // Applies the port's baud rate, parity, data bits, stop bits and handshake to the
                // descriptor, with no DTR or RTS step in between.
                st.GetMethod("set_attributes", fs).Invoke(null, new object[] { fd, p.BaudRate, p.Parity, p.DataBits, p.StopBits, p.Handshake });
                // Installing the stream and setting is_open lets SerialPort read, write and report
                // IsOpen as it would after Open.
                typeof(SerialPort).GetField("stream", fi).SetValue(p, s);
                typeof(SerialPort).GetField("is_open", fi).SetValue(p, true);
            }

            public void Dispose()
            {
                // The stack's poll timer is a private System.Timers.Timer; it is disposed first so
                // that no tick runs once the port beneath it is closed.
                var timer = (System.Timers.Timer)typeof(fb_configurator.protocol.ValvimexFbProtocolStack)
                    .GetField("m_pollTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fb.GetProtocolStack());
                timer.Dispose();
                // Close errors are swallowed so the device, the form and socat are still torn
                // down.
                try { port.Close(); } catch { }
                dev.Stop();
                form.Dispose();
                // Kill throws if socat has already exited; that case is ignored.
                try { socat.Kill(); } catch { }
                socat.Dispose();
            }
        }

        [Fact]
        public void ConnectReadsTheFoundValuesOfTheFb()
        {
            using (var l = new FbLink())
            {
                l.dev.Config[6] = 9;
                l.config.txGet();
                // txGet returns only after the exchange, since doneGet is checked right after it
                // with no wait.
                Assert.True(l.config.doneGet);
                Assert.Equal("VALVIMEXRemote", l.config.eepromConfig.uuid_fb);
                Assert.Equal(9, l.config.eepromConfig.brightness);
                Assert.Equal("75002_02", l.config.info.firmware_bv);
                Assert.Equal("000815", l.config.info.serial_nr);
                Assert.Equal("1.5.3", l.config.info.bt_version);
            }
        }

        [Fact]
        public void ConfigurationWrittenToTheFbReadsBack()
        {
            using (var l = new FbLink())
            {
                l.config.txGet();
                var c = l.config.eepromConfig;
                c.uuid_fb = "VALVIMEXRem042"; c.displayOffTime = 300; c.contrast = 5; c.productName = "FB 8 Test";
                c.txSetConfig("set EEPROM config", null);
                Assert.True(c.doneSet);
                // A fresh Config reads the values back from the device instead of reusing the
                // fields just set on the first object.
                var again = new ValvimexFb.Config(l.fb);
                again.eepromConfig.txGetConfig();
                Assert.Equal("VALVIMEXRem042", again.eepromConfig.uuid_fb);
                Assert.Equal(300, again.eepromConfig.displayOffTime);
                Assert.Equal(5, again.eepromConfig.contrast);
                Assert.Equal("FB 8 Test", again.eepromConfig.productName);
            }
        }

        [Fact]
        public void DcsListOfThreeUuidsWrittenToTheFbReadsBack()
        {
            using (var l = new FbLink())
            {
                // Each entry is a 20-digit hex UUID followed by a name.
                string[] list = { "0123456789abcdef0123 VAL 1", "ffffffffffffffffffff VAL 999", "00112233445566778899 DCS 42" };
                var bt = l.config.eepromBluetooth;
                list.CopyTo(bt.uuid_dcsList, 0);
                bt.uuid_dcsList_count = 3;
                bt.txSetBtAll("set EEPROM bluetooth", null);
                Assert.True(bt.doneSetBtAll);
                var again = new ValvimexFb.Config(l.fb);
                // The read-back follows this order: packet 0 first, then the whole list.
                again.eepromBluetooth.txGetBtPacket0();
                again.eepromBluetooth.txGetBtAll();
                Assert.Equal(3, again.eepromBluetooth.uuid_dcsList_count);
                Assert.Equal(list, new[] { again.eepromBluetooth.uuid_dcsList[0], again.eepromBluetooth.uuid_dcsList[1], again.eepromBluetooth.uuid_dcsList[2] });
            }
        }
    
        [Fact]
        public void SelfTestReportsAFaultyEeprom()
        {
            using (var l = new FbLink())
            {
                l.dev.EepromFaulty = true;
                bool busy = true, passed = true;
                int polls = 0;
                // START is sent with a 4000 ms wait, and STATUS and RESULT with 1000 ms each.
                l.fb.txTest(TestCmd.START, TestComponent.EEPROM, 4000);
                // polls++ < 20 admits polls 0 to 19, so at most 20 STATUS requests are sent; bit
                // 0x02 of body byte 3 is read as "EEPROM still busy".
                while (busy && polls++ < 20)
                    l.fb.txTest(TestCmd.STATUS, new[] { TestComponent.EEPROM }, 1000, r => busy = 0 != (0x02 & r.GetBody().bytes[r.GetBody().offset + 3]));
                // RESULT carries the same bit, here read as "EEPROM passed"; with a faulty EEPROM
                // it must come back clear.
                l.fb.txTest(TestCmd.RESULT, new[] { TestComponent.EEPROM }, 1000, r => passed = 0 != (0x02 & r.GetBody().bytes[r.GetBody().offset + 3]));
                // busy being false shows that the test finished within the 20 polls and did not
                // just run out of them.
                Assert.False(busy);
                Assert.False(passed);
            }
        }

        [Fact]
        public void FbCheckEndsAsFailedWhenTheFbStopsAnsweringDuringTheSelfTest()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            {
                // FormFb's own UI exception handler is hooked only for this run and removed in
                // finally, so later tests do not inherit it.
                ThreadExceptionEventHandler h = FormFb.FormFb_UIThreadException;
                Application.ThreadException += h;
                // These three steps are switched off so the check does not run them.
                foreach (string c in new[] { "check_fb_check_fb_backup", "check_fb_check_configuration", "check_fb_check_product" })
                    Get<CheckBox>(f, c).Checked = false;
                Get<Label>(f, "lbl_fb_backup_date_preset").Text = "";      // no interrupted test to restore
                // the FB is silent for 3 s once the self-test has started (its STATUS requests wait 1 s)
                new Thread(() =>
                {
                    while (Get<int>(l.dev, "testPercent") < 0) Thread.Sleep(2);
                    Thread.Sleep(20);                                 // the answer to START goes out
                    // Restarting after the 3 s pause leaves a live device for the teardown and any
                    // later request.
                    l.dev.Stop(); Thread.Sleep(3000); l.dev.Start();
                }) { IsBackground = true }.Start();
                // Called on the test thread; it returns only when the check has ended and its last
                // step text is set.
                try { Call(f, "btn_service_fb_check_Click", new Button(), EventArgs.Empty); }
                finally { Application.ThreadException -= h; }
                Assert.Contains("The FB shows errors at", Get<Label>(f, "lbl_fb_check_step").Text);
            }
        }

        [Fact]
        public void KeyCheckMarksThePressedKeysAsConnected()
        {
            using (var l = new FbLink())
            using (var f = new FormServiceKey(l.fb))
            {
                new Thread(() =>
                {
                    // Key "5" is held for 700 ms and released for 400 ms, then the same is done
                    // for "7", giving the form's polling time to see each press.
                    l.dev.Keys = "5"; Thread.Sleep(700);
                    l.dev.Keys = ""; Thread.Sleep(400);
                    l.dev.Keys = "7"; Thread.Sleep(700);
                    l.dev.Keys = ""; Thread.Sleep(400);
                    // The form was created on the test thread, so it is closed through BeginInvoke
                    // instead of from this thread.
                    f.BeginInvoke(new Action(f.Close));
                }) { IsBackground = true }.Start();
                f.Show();
                // No message loop runs in the test, so DoEvents pumps one here for at most 20 s,
                // until the close posted above hides the form.
                for (DateTime end = DateTime.Now.AddSeconds(20); f.Visible && DateTime.Now < end; ) { Application.DoEvents(); Thread.Sleep(10); }
                string result = (string)typeof(FormServiceKey).GetMethod("checkKeyResultLog", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { false });
                int q = result.IndexOf('\'');
                // Takes the text between the first pair of single quotes; for "x '1 2' y", q is 2
                // and the result is "1 2".
                string unconnected = result.Substring(q + 1, result.IndexOf('\'', q + 1) - q - 1);
                Assert.DoesNotContain("5", unconnected);
                Assert.DoesNotContain("7", unconnected);
                // Key 1 was never pressed, so it must still be listed as unconnected.
                Assert.Contains("1", unconnected);
                Assert.False(l.dev.KeysLocked);
            }
        }

        [Fact]
        public void DisplayCheckSetsBrightnessAndRestoresItOnClose()
        {
            using (var l = new FbLink())
            {
                l.config.txGet();
                using (var f = new FormServiceDisplay(l.fb, l.config))
                {
                    f.Show();
                    BindingFlags fi = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((TrackBar)typeof(FormServiceDisplay).GetField("trackBar_service_brightness", fi).GetValue(f)).Value = 85;
                    // Setting Value from code does not raise Scroll, so the handler is invoked
                    // directly to send the brightness.
                    typeof(FormServiceDisplay).GetMethod("trackBar_service_brightness_Scroll", fi).Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.Equal(85, l.dev.Config[6]);
                    Assert.Equal("85", ((Label)typeof(FormServiceDisplay).GetField("lbl_service_brightness_found", fi).GetValue(f)).Text);
                    ((ComboBox)typeof(FormServiceDisplay).GetField("cb_checkDisplay", fi).GetValue(f)).SelectedIndex = 1;
                    // Index 1 of the combo box selects the full display pattern and keeps the
                    // display held by the check.
                    Assert.Equal((byte)ValvimexFb.DisplayMode.FULL, l.dev.DisplayMode);
                    Assert.False(l.dev.DisplayReleased);
                    f.Close();
                }
                // 70 is the brightness read by txGet before the form opened, and closing writes it
                // back.
                Assert.Equal(70, l.dev.Config[6]);
                Assert.True(l.dev.DisplayReleased);
            }
        }
    
        [Fact]
        public void DisplayCheckRestoresABrightnessBelowTheBarsRange()
        {
            using (var l = new FbLink())
            {
                l.dev.Config[6] = 20;
                l.config.txGet();
                using (var f = new FormServiceDisplay(l.fb, l.config))
                {
                    f.Show();
                    // Opening the form writes 30 instead of the 20 that was read.
                    Assert.Equal(30, l.dev.Config[6]);
                    f.Close();
                }
                // On close the original 20 is restored, not the 30 the form set.
                Assert.Equal(20, l.dev.Config[6]);
                Assert.True(l.dev.DisplayReleased);
            }
        }

        [Fact]
        public void ExtendedCheckRunsAnExampleLine()
        {
            using (var l = new FbLink())
            using (var f = new FormCheck(l.fb, "fb"))
            {
                f.Show();
                // The example lines are run with the RCP option switched on.
                f.check_rcp.Checked = true;
                // The same example list the form offers, taken from FormFb's default parameters.
                var examples = new FormFb.S_paramsFb(true).txCheckExampleList;
                BindingFlags fi = BindingFlags.NonPublic | BindingFlags.Instance;
                var run = typeof(FormCheck).GetMethod("btn_run_Click", fi);
                var output = (RichTextBox)typeof(FormCheck).GetField("rtb_output", fi).GetValue(f);
                f.cb_example.Text = examples.Find(x => x.Contains("FIRMWARE_BV"));
                run.Invoke(f, new object[] { null, EventArgs.Empty });
                // "took" appears once the request has run and its timing has been logged.
                Assert.Contains("took", output.Text);
                Assert.Contains("0x37 0x35 0x30 0x30 0x32 0x5F 0x30 0x32", output.Text); // 75002_02
            }
        }

        [Fact]
        public void ExtendedCheckShowsTheNakOfAnUnknownOpcode()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            using (var c = new FormCheck(l.fb, "fb"))
            {
                // as Program.cs: the UI thread's exception handler hands the NAK on to the waiting request
                ThreadExceptionEventHandler h = FormFb.FormFb_UIThreadException;
                Application.ThreadException += h;
                try
                {
                    c.Show();
                    // The example line whose text starts with the NAK marker.
                    c.cb_example.Text = new FormFb.S_paramsFb(true).txCheckExampleList.Find(x => x.StartsWith("/* NAK */"));
                    // the request's handler lets the NAK go on to the message loop (the log)
                    Assert.ThrowsAny<Exception>(() => Call(c, "btn_run_Click", null, EventArgs.Empty));
                    var output = Get<RichTextBox>(c, "rtb_output");
                    Assert.Matches("took \\d+ ms: exception NAK in VALVIMEX Remote Control Protocol", output.Text);
                    // the unanswered request times out after the line's 7 s
                    for (DateTime end = DateTime.Now.AddSeconds(15); !output.Text.Contains("packet timeout") && DateTime.Now < end; ) { Application.DoEvents(); Thread.Sleep(20); }
                    Assert.Matches("took \\d+ ms: exception packet timeout", output.Text);
                }
                finally { Application.ThreadException -= h; }
            }
        }
    
        /// <summary>
        /// The same three entries as the list written in
        /// DcsListOfThreeUuidsWrittenToTheFbReadsBack.
        /// </summary>
        static readonly string[] ThreeDcs = { "0123456789abcdef0123 VAL 1", "ffffffffffffffffffff VAL 999", "00112233445566778899 DCS 42" };

        [Fact]
        public void F11WritesTheProjectsDcsListToTheFb()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            {
                Call(f, "pars2texts", Get<object>(f, "pars"));
                // With hasProject set, the transfer code treats the form as holding a loaded
                // project.
                Set(f, "hasProject", true);
                l.config.txGet();
                Get<RichTextBox>(f, "rtb_dcsList").Lines = ThreeDcs;
                // the F11 transfer calls it with its own button: no overwrite question
                Call(f, "btn_configuration_dcsList_to_fb_Click", new Button(), EventArgs.Empty);
                // The list count is a little-endian 16-bit value in bytes 0 and 1 of the Bluetooth
                // image.
                Assert.Equal(3, l.dev.Bluetooth[0] | (l.dev.Bluetooth[1] << 8));
                // Entries start at byte 4 and are 20 bytes apart, with the UUID in the first 16
                // bytes, so entry 1 begins at 4 + 20 = 24.
                Assert.Equal(EepromBluetooth.str2dcsUuid(ThreeDcs[1]), new ArraySegment<byte>(l.dev.Bluetooth, 4 + 20, 16));
            }
        }

        [Fact]
        public void F11WritesTheFbUuidOfBaseUuidAndFbNumber()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            using (var answer = new DialogAnswerer(DialogResult.OK))
            {
                Call(f, "pars2texts", Get<object>(f, "pars"));
                Set(f, "hasProject", true);
                l.config.txGet();
                Call(f, "config_display", Get<Dcs>(f, "dcs").config);
                Get<TextBox>(f, "text_project_uuid10").Text = "ABCDEFGHIJ";
                Get<TextBox>(f, "text_fb_number_preset").Text = "0042";
                Get<CheckBox>(f, "check_configuration_fbId").Checked = true;
                Call(f, "btn_to_fb_Click", null, EventArgs.Empty);
                Assert.Empty(answer.Seen);
                // Bytes 22 to 35 hold the 14-character FB id: the 10 characters of the base UUID,
                // then the 4-digit number, giving "ABCDEFGHIJ0042".
                Assert.Equal("ABCDEFGHIJ0042", System.Text.Encoding.ASCII.GetString(l.dev.Config, 22, 14));
            }
        }

        [Fact]
        public void ImportFromFbTakesTheFoundValuesIntoTheProject()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            using (var ok = new System.Windows.Forms.Timer { Interval = 200 })
            {
                Call(f, "pars2texts", Get<object>(f, "pars"));
                Set(f, "hasProject", true);
                l.dev.Config[6] = 65;
                l.dev.Bluetooth[0] = 2;
                Array.Copy(EepromBluetooth.str2dcsUuid(ThreeDcs[0]), 0, l.dev.Bluetooth, 4, 16);
                // Offset 24 is entry 1, so the FB holds ThreeDcs[0] and ThreeDcs[2] as its two
                // entries.
                Array.Copy(EepromBluetooth.str2dcsUuid(ThreeDcs[2]), 0, l.dev.Bluetooth, 24, 16);
                l.config.txGet();
                Call(f, "config_display", Get<Dcs>(f, "dcs").config);
                // confirms the import question (PromptOptions) with its preset choice and the message after it
                ok.Tick += (s, e) =>
                {
                    // OpenForms is copied first because clicking or closing a dialog changes that
                    // collection while it is being walked.
                    foreach (Form p in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                        if ("PromptOptions" == p.Name) ((Button)p.Controls["btn_ok"]).PerformClick();
                        else if (p != f && p.Modal) p.DialogResult = DialogResult.OK;
                };
                ok.Start();
                // Runs on the test thread while the timer above answers the modal dialogs it
                // opens.
                Call(f, "import_from_fb", null, null, 3, 3);
                Assert.Equal("65", Get<TextBox>(f, "text_brightness_preset").Text);
                // The project's list takes exactly the two entries found on the FB, in their order
                // on the device.
                Assert.Equal(new[] { ThreeDcs[0], ThreeDcs[2] }, Get<RichTextBox>(f, "rtb_dcsList").Lines);
            }
        }
    
        [Fact]
        public void ProductDataGoesToTheFbsConfiguration()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            using (var ok = new System.Windows.Forms.Timer { Interval = 200 })
            {
                Call(f, "pars2texts", Get<object>(f, "pars"));
                Set(f, "hasProject", true);
                l.config.txGet();
                // a message box would fail the test, not hang it
                string message = null;
                ok.Tick += (s, e) =>
                {
                    foreach (Form p in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                        if (p != f && p.Modal) { message = p.Text; p.DialogResult = DialogResult.Cancel; }
                };
                ok.Start();
                Get<TextBox>(f, "text_product_name_preset").Text = "FB 8 Kran";
                Get<TextBox>(f, "text_product_serial_number_preset").Text = "004711";
                Get<TextBox>(f, "text_product_batteryCapacity_preset").Text = "30";
                Call(f, "btn_service_product_to_fb_Click", null, EventArgs.Empty);
                Assert.Null(message);
                // A fresh Config reads the product fields back from the device.
                var again = new ValvimexFb.Config(l.fb);
                again.eepromConfig.txGetConfig();
                Assert.Equal("FB 8 Kran", again.eepromConfig.productName);
                Assert.Equal("004711", again.eepromConfig.serialNumber);
                Assert.Equal(30, again.eepromConfig.batteryCapacity);
            }
        }
    
        [Fact]
        public void SelfTestOfFormFbPassesAndRestoresTheConfiguration()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            {
                Call(f, "pars2texts", Get<object>(f, "pars"));
                Set(f, "hasProject", true);
                l.config.txGet();
                Call(f, "config_display", Get<Dcs>(f, "dcs").config);
                // The check runs only with the FB marked as connected, as connectFb would leave
                // it.
                Call(f, "setFbStatus", FormFb.ConnStatus.CONNECTED);
                Get<CheckBox>(f, "check_fb_check_configuration").Checked = false;
                Get<CheckBox>(f, "check_fb_check_product").Checked = false;
                Get<CheckBox>(f, "check_fb_check_fb_backup").Checked = true;
                // With backup and restore both on, the FB's configuration is saved before the
                // self-test and written back after it.
                Get<CheckBox>(f, "check_fb_check_fb_restore").Checked = true;
                // another button as sender: the run without questions (as the endurance test starts it)
                Call(f, "btn_service_fb_check_Click", new Button(), EventArgs.Empty);
                Assert.Contains("without errors", Get<Label>(f, "lbl_fb_check_step").Text);
                Assert.Equal(70, l.dev.Config[6]);
                Assert.Equal("VALVIMEXRemote", System.Text.Encoding.ASCII.GetString(l.dev.Config, 22, 14));
            }
        }

        [Fact]
        public void BluetoothTestRunsAllStepsThroughTheDcsToTheFb()
        {
            using (var f = new FormFb(new string[0]))
            using (var l = new FbLink(f))
            {
                // the DCS on a second pty pair, its radio linked to the FB stand-in; FormFb's DCS port polled as connectDcs does
                string d = Path.Combine(Path.GetTempPath(), "fbbt_" + Guid.NewGuid().ToString("N"));
                var socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + d + "_a pty,raw,echo=0,link=" + d + "_b") { UseShellExecute = false, RedirectStandardError = true });
                for (int i = 0; i < 100 && !(File.Exists(d + "_a") && File.Exists(d + "_b")); i++) Thread.Sleep(50);
                var dcsDev = FbStandIn.Program.LinkDcs(l.dev, new DcsStandIn.DcsDevice(d + "_b"));
                dcsDev.Start();
                var port = Get<SerialPort>(f, "serialPortDcs");
                try
                {
                    port.PortName = d + "_a"; port.BaudRate = 115200;
                    FbLink.OpenPty(port);
                    // The form's private DataReceived handler is bound as a delegate and handed to
                    // the form's own Mono polling, in place of the port's event.
                    Call(f, "pollSerialUnderMono", port, (SerialDataReceivedEventHandler)Delegate.CreateDelegate(typeof(SerialDataReceivedEventHandler), f,
                        typeof(FormFb).GetMethod("serialPortDcs_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance)));
                    Call(f, "pars2texts", Get<object>(f, "pars"));
                    Set(f, "hasProject", true);
                    l.config.txGet();
                    var dcs = Get<Dcs>(f, "dcs");
                    Call(f, "config_display", dcs.config);
                    Call(f, "setFbStatus", FormFb.ConnStatus.CONNECTED);
                    // connectDcs's task chain on the open port
                    Call(f, "setDcsStatus", FormFb.ConnStatus.CONNECTING);
                    Call(f, "taskBeginDcs");
                    // The same task order connectDcs queues: connect, firmware CRC, TchOn, then
                    // Bluetooth.
                    foreach (var t in new[] { Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_FirmwareCrc, Dcs.Tasks.TASK_TchOn, Dcs.Tasks.TASK_Bluetooth }) dcs.taskStart(t, null);
                    Call(f, "stepTaskDcs", true);
                    // Waits at most 300 × 100 ms, about 30 s, while pumping messages, until the
                    // task chain stops "running".
                    for (int i = 0; i < 300 && "running" == Get<string>(f, "taskStopReasonDcs"); i++) { Thread.Sleep(100); Application.DoEvents(); }
                    // The DCS must be running its operation firmware before the Bluetooth check.
                    Assert.Equal(Dcs.Config.DcsFirmwareType.OPERATION, dcs.config.dcsFirmwareType);
                    // another button as sender: the run without questions; DCS and FB backed up, tested, restored
                    using (new DialogAnswerer(DialogResult.OK))
                        Call(f, "btn_service_bt_check_Click", new Button(), EventArgs.Empty);
                    Assert.Contains("without errors", Get<Label>(f, "lbl_bt_check_step").Text);
                    string log = Get<RichTextBox>(f, "txt_log_main").Text;
                    // The log must report all 128 of 128 packets received.
                    Assert.Contains(" srx 128/128:", log);
                    Assert.DoesNotContain("ERROR", log);
                }
                finally
                {
                    // This port belongs to FormFb and is not the one FbLink closes, so it is
                    // closed here together with the second socat pair.
                    try { port.Close(); } catch { }
                    dcsDev.Stop();
                    try { socat.Kill(); } catch { }
                    socat.Dispose();
                }
            }
        }
    }
}
