/*
 * Runs the image tool's main form end to end against a card made of a 7 GB temporary backing file,
 * registered through DISKACCESS_DRIVES, and a licence folder on K:. McuUi drives the form from the
 * test thread through reflection. It calls click and timer handlers directly and answers the
 * message boxes and file dialogs those handlers open. Every test gets a fresh form whose works
 * number, project and serial fields together name the licence backup folder. Work that ends in the
 * background is awaited with Pump, which runs the message loop until a visible result appears.
 * Dispose restores the process-wide settings and deletes the folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using McuUpdate;
using Xunit;

namespace suite.tests
{
    /// <summary>Drives the forms of 009/010 on the test thread: handlers, fields, dialogs.</summary>
    static class McuUi
    {
        /// <summary>
        /// Private and static members are included because the handlers and controls the tests
        /// reach are not public.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The type chain is walked because GetField never returns private fields declared on a
        /// base type. If no field matches, the property of that name on the runtime type is read,
        /// and a missing property ends in a NullReferenceException.
        /// </summary>
        public static object Get(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            return o.GetType().GetProperty(name, Any).GetValue(o);
        }

        /// <summary>
        /// Only fields declared on the runtime type are found here, unlike Get, which also searches
        /// base types.
        /// </summary>
        public static void Set(object o, string name, object value) { o.GetType().GetField(name, Any).SetValue(o, value); }

        /// <summary>
        /// The lookup is by name alone, so the method must not be overloaded, or GetMethod throws
        /// AmbiguousMatchException. Exceptions thrown inside arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// Fits handlers with the (object, EventArgs) signature; the sender they receive is null.
        /// </summary>
        public static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        public static void Pump(Func<bool> until, int ms = 20000)
        {
            var sw = Stopwatch.StartNew();
            // Queued window messages are run every 20 ms until the condition holds or ms
            // milliseconds pass. The final Assert checks the condition once more, so a result that
            // appears on the last pass still counts and a timeout fails the test.
            while (!until() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(until(), "timed out");
        }

        /// <summary>Kind of each message box of the last Answer ("Error", "Question", ...).</summary>
        public static List<string> Alerts = new List<string>();

        /// <summary>
        /// Runs action; each message box it opens (on this thread) is answered with answer and its
        /// text returned; a file dialog gets fileName and is confirmed.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action, string fileName = null)
        {
            var texts = new List<string>();
            // Alerts describes only the current call, so entries left from an earlier Answer are
            // dropped first.
            Alerts.Clear();
            // A Windows Forms timer ticks on this thread's message loop. It therefore fires only
            // while action is pumping messages, for example inside a modal message box or a Pump
            // call.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Forms owned by another thread cannot be touched from here, and hidden forms
                    // are left until they show.
                    if (f.InvokeRequired || !f.Visible) continue;
                    // Message boxes are recognised by their runtime type name. Setting
                    // DialogResult on a modal form closes it and makes its ShowDialog return that
                    // value.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)Get(f, "msgbox_text"));
                        Alerts.Add(Get(f, "alert_type").ToString());
                        f.DialogResult = answer;
                    }
                    else if (f.GetType().Name == "DialogForm" && fileName != null)
                    {
                        // The file dialog form keeps the dialog object in its owner field. Filling
                        // the name box and clicking the open/save button confirms fileName.
                        var dlg = Get(f, "owner");
                        ((ComboBox)Get(dlg, "fileNameComboBox")).Text = fileName;
                        ((Button)Get(dlg, "openSaveButton")).PerformClick();
                    }
                }
            };
            timer.Start();
            // The finally stops the timer even when action throws, so no later test is answered by
            // a leftover timer.
            try { action(); }
            finally { timer.Stop(); }
            // The texts are in the order the boxes were answered.
            return texts;
        }
    }

    /// <summary>010 McuUpdate: FormImage on a card made of a backing file (DiskAccess stand-in) and the folder "K:".</summary>
    [Collection("PLC stand-in on port 8003")]
    public class McuUpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class once for every test, so each test gets its own folder, which
        /// Dispose deletes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mcuupdate_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// card is assigned in the constructor. The licence folder lies under K:, the drive letter
        /// given to the card in DISKACCESS_DRIVES.
        /// </summary>
        readonly string card, licDir = Path.Combine("K:", "TwinCAT", "3.1", "Target", "License");
        /// <summary>
        /// The config path and synchronization context in force before the test are kept so Dispose
        /// can put them back.
        /// </summary>
        readonly string cfg = MCUService.S_params_MCU.defaultConfig;
        readonly SynchronizationContext ctx = SynchronizationContext.Current;
        readonly FormImage form;

        public McuUpdateTests()
        {
            Directory.CreateDirectory(dir);
            card = Path.Combine(dir, "card.bin");
            // 7L << 30 is 7,516,192,768 bytes, which FindsTheCard expects to see as a size
            // starting with 7 in the drive list.
            using (var fs = File.Create(card)) fs.SetLength(7L << 30);          // a 7 GB card, sparse
            // The value is the drive letter, the backing file and the label, separated by |.
            // FindsTheCard expects the label at the end of the combo text.
            Environment.SetEnvironmentVariable("DISKACCESS_DRIVES", "K|" + card + "|ASM CFast 8GB");
            Directory.CreateDirectory(licDir);
            // A licence named TC1200, which the backup, listing and restore tests expect to find
            // and bring back.
            File.WriteAllText(Path.Combine(licDir, "Lic1.xml"), "<TcLicense><License><Name>TC1200</Name></License></TcLicense>");
            // The form's config file is placed inside the temporary folder so Dispose removes it
            // along with everything else.
            MCUService.S_params_MCU.defaultConfig = Path.Combine(dir, "cfg", "MCU_Service.cfg");
            // WNRDir is the root of the licence backups. Together with the works number, project
            // and serial set below, it gives BackupDir.
            Setting("WNRDir", Path.Combine(dir, "wnr"));
            Setting("diskfilter", "ASM");
            // Installed before the form is built, so work posted through
            // SynchronizationContext.Current lands on this thread's message loop, which Pump and
            // Answer drive.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new FormImage();
            form.Show();
            // Lets the form handle its startup messages before its fields are filled.
            Application.DoEvents();
            ((ComboBox)McuUi.Get(form, "combo_wnr")).Text = "4711";
            ((TextBox)McuUi.Get(form, "txt_project")).Text = "P1";
            ((TextBox)McuUi.Get(form, "txt_sn")).Text = "S1";
        }

        public void Dispose()
        {
            // The form is closed and disposed first. Then the process-wide state the constructor
            // changed is put back, and the folders are deleted last.
            form.Close();
            form.Dispose();
            SynchronizationContext.SetSynchronizationContext(ctx);
            MCUService.S_params_MCU.defaultConfig = cfg;
            Directory.Delete("K:", true);
            Directory.Delete(dir, true);
        }

        static object Settings()
        {
            // Settings lives inside the application's assembly, so it is found by name and its
            // static Default instance is read through reflection.
            return typeof(FormImage).Assembly.GetType("McuUpdate.Properties.Settings").GetProperty("Default").GetValue(null);
        }

        /// <summary>
        /// Only the in-memory value changes; nothing is stored unless Save is called, as
        /// Settings_AreKept does.
        /// </summary>
        static void Setting(string name, string value) { Settings().GetType().GetProperty(name).SetValue(Settings(), value); }

        T Ctl<T>(string name) { return (T)McuUi.Get(form, name); }

        /// <summary>
        /// Built from WNRDir, works number 4711, project P1 and serial S1, all set in the
        /// constructor.
        /// </summary>
        string BackupDir { get { return Path.Combine(dir, "wnr", "4711", "License - P1 - S1"); } }

        /// <summary>An image of 1 MB with one MBR partition that ends at 1 MB.</summary>
        static byte[] Image()
        {
            var img = new byte[1 << 20];
            // Seeding Random with 7 gives the same bytes on every run.
            new Random(7).NextBytes(img);
            // The 64-byte MBR partition table at offset 446 is cleared, and only the first 16-byte
            // entry is set: type byte at +4, start sector at +8, sector count at +12.
            Array.Clear(img, 446, 64);
            img[446 + 4] = 0x0C;
            BitConverter.GetBytes(1u).CopyTo(img, 446 + 8);
            // Sectors 1 to 2047 end at sector 2048, and 2048 × 512 = 1,048,576 bytes, exactly the
            // image length.
            BitConverter.GetBytes(2047u).CopyTo(img, 446 + 12);
            // 0x55 0xAA at 510 is the MBR boot signature. The all-zero card in
            // ReadCard_ShowsProgressAndCancelStopsIt has none.
            img[510] = 0x55; img[511] = 0xAA;
            return img;
        }

        [Fact]
        public void FindsTheCard()
        {
            var drives = Ctl<ComboBox>("combo_drive");
            // The only registered drive comes first and is selected, and the form holds a non-null
            // cfast object for it.
            Assert.Equal(0, drives.SelectedIndex);
            Assert.StartsWith("[K:\\] (7", drives.Text);
            Assert.EndsWith("GB) - ASM CFast 8GB", drives.Text);
            Assert.NotNull(McuUi.Get(form, "cfast"));
        }

        [Fact]
        public void WriteImage_BacksUpLicensesWritesCardAndRestoresThem()
        {
            var img = Image();
            File.WriteAllBytes(Path.Combine(dir, "new.img"), img);
            Ctl<TextBox>("txt_filename").Text = Path.Combine(dir, "new.img");
            // Yes answers every confirmation the write asks for.
            McuUi.Answer(DialogResult.Yes, () =>
            {
                McuUi.Click(form, "btn_write_image_Click");
                // The licence is removed after the click, so only the restore that follows the
                // write can bring it back. The Pump below waits for that restore.
                File.Delete(Path.Combine(licDir, "Lic1.xml"));                   // the new image has no licences
                McuUi.Pump(() => File.Exists(Path.Combine(licDir, "Lic1.xml")));
            });
            // The backup taken before writing must hold the licence.
            Assert.True(File.Exists(Path.Combine(BackupDir, "Lic1.xml")));
            var written = new byte[img.Length];
            // Only the first megabyte is read back. The card must keep its 7 GB length, so writing
            // a smaller image does not shrink it.
            using (var fs = File.OpenRead(card)) fs.Read(written, 0, written.Length);
            Assert.Equal(img, written);
            Assert.Equal(7L << 30, new FileInfo(card).Length);
        }

        [Fact]
        public void ReadCard_GivesImageOfItsPartitions()
        {
            var img = Image();
            // The image goes to the start of the card; the rest stays zero.
            using (var fs = File.OpenWrite(card)) fs.Write(img, 0, img.Length);
            string read = Path.Combine(dir, "read.img");
            Ctl<TextBox>("txt_filename").Text = read;
            McuUi.Answer(DialogResult.Yes, () =>
            {
                McuUi.Click(form, "btn_image_read_Click");
                // OperationFinishedArgs stays null until the read ends, so it marks completion.
                McuUi.Pump(() => ((dotNetDiskImager.DiskAccess.LastOperationInfo)McuUi.Get(form, "lastOperationInfo")).OperationFinishedArgs != null);
            });
            Assert.True(((dotNetDiskImager.DiskAccess.LastOperationInfo)McuUi.Get(form, "lastOperationInfo")).OperationFinishedArgs.Success);
            // The read stops at the end of the last partition, so the file equals the 1 MB image
            // rather than the whole card.
            Assert.Equal(img, File.ReadAllBytes(read));
        }

        [Fact]
        public void ReadCard_ShowsProgressAndCancelStopsIt()
        {
            // no partition table: the whole 7 GB are read
            string read = Path.Combine(dir, "read.img");
            Ctl<TextBox>("txt_filename").Text = read;
            var info = (dotNetDiskImager.DiskAccess.LastOperationInfo)McuUi.Get(form, "lastOperationInfo");
            McuUi.Answer(DialogResult.Yes, () =>
            {
                McuUi.Click(form, "btn_image_read_Click");
                // changes becomes non-null with the read's first progress report.
                McuUi.Pump(() => McuUi.Get(form, "changes") != null);          // first progress report
                McuUi.Call(form, "timer1_Tick", null, EventArgs.Empty);         // shows it
                Assert.Contains("%", Ctl<Label>("lbl_state").Text);
                // Cancelling mid-read makes the operation finish with Success false and leaves a
                // file shorter than the card.
                McuUi.Click(form, "btn_cancel_Click");
                McuUi.Pump(() => info.OperationFinishedArgs != null);
            });
            Assert.False(info.OperationFinishedArgs.Success);
            Assert.True(new FileInfo(read).Length < (7L << 30));
        }

        [Fact]
        public void Licenses_BackupListViewRestore()
        {
            // The backup happens within the click, since the file is checked as soon as the
            // handler returns.
            McuUi.Click(form, "btn_backup_license_Click");
            Assert.True(File.Exists(Path.Combine(BackupDir, "Lic1.xml")));

            McuUi.Call(form, "timer1_Tick", null, EventArgs.Empty);                // lists the card's licences, selects one
            Assert.Equal(new[] { "Lic1.xml" }, Ctl<ListBox>("lb_licensefiles").Items.Cast<string>());
            // The info box shows the licence XML as element paths with their values.
            Assert.Contains("TcLicense/License/Name: TC1200", Ctl<TextBox>("txt_license_info").Text);

            // With the card's copy gone, restore must copy it back from BackupDir.
            File.Delete(Path.Combine(licDir, "Lic1.xml"));
            McuUi.Click(form, "btn_restore_license_Click");
            Assert.True(File.Exists(Path.Combine(licDir, "Lic1.xml")));
        }

        [Fact]
        public void FirstStart_LicenceListFillsOnceTheWorksNumberIsChosen()
        {
            // With WNRDir and the works number empty, the first tick has nothing to list and must
            // not throw.
            Setting("WNRDir", "");                                                // no settings yet
            Ctl<ComboBox>("combo_wnr").Text = "";
            McuUi.Call(form, "timer1_Tick", null, EventArgs.Empty);
            Setting("WNRDir", Path.Combine(dir, "wnr"));
            Ctl<ComboBox>("combo_wnr").Text = "4711";
            // Pump's DoEvents lets the form's own timer run. Once both values are set, the timer
            // lists the single licence within 5 s.
            McuUi.Pump(() => Ctl<ListBox>("lb_licensefiles").Items.Count == 1, 5000);   // the timer lists them
        }

        [Fact]
        public void WorksNumberList_IsCreatedAndReloaded()
        {
            string wnr = Path.Combine(dir, "wnrlist");
            Directory.CreateDirectory(wnr);
            // Setting the text raises the form's change handler, which writes the current works
            // number into wno-list.txt.
            Ctl<TextBox>("txt_wnr_folder").Text = wnr;                            // creates wno-list.txt with 4711
            Assert.Equal("4711", File.ReadAllText(Path.Combine(wnr, "wno-list.txt")).Trim());
            File.AppendAllText(Path.Combine(wnr, "wno-list.txt"), "4712" + Environment.NewLine);
            // The refresh reads the file again, keeping the file order.
            McuUi.Click(form, "btn_refresh_wnrlist_Click");
            Assert.Equal(new[] { "4711", "4712" }, Ctl<ComboBox>("combo_wnr").Items.Cast<string>());
        }

        [Fact]
        public void SoftwareUpdate_CopiesTreeToCardAndReportsVersion()
        {
            string upd = Path.Combine(dir, "BV12345.mcu");
            using (var zip = new Ionic.Zip.ZipFile())
            {
                // The version and BV values reappear in the success message as v1.2.3 and
                // BV12345_01.
                zip.AddEntry("Boot/version.xml", "<MCUVersionInfo><version>1.2.3</version><BV>12345_01</BV></MCUVersionInfo>");
                zip.AddEntry("Boot/Plc/Port_851.app", "plc");
                zip.Save(upd);
            }
            // OK answers the message boxes, and upd is typed into the file dialog that the update
            // button opens.
            var texts = McuUi.Answer(DialogResult.OK, () => McuUi.Click(form, "btn_sw_update_Click"), upd);
            Assert.Contains("Software was successfully updated to: v1.2.3 (BV12345_01)", texts);
            // Entries under Boot in the archive land under TwinCAT\3.1\Boot on the card.
            Assert.Equal("plc", File.ReadAllText(Path.Combine("K:", "TwinCAT", "3.1", "Boot", "Plc", "Port_851.app")));
        }

        [Fact]
        public void Settings_AreKept()
        {
            Ctl<TextBox>("txt_filter").Text = "CFX";
            Ctl<ComboBox>("combo_wnr").Text = "4799";
            // Reload drops unsaved values, so seeing both in a new form shows they were saved.
            Settings().GetType().GetMethod("Reload").Invoke(Settings(), null);
            using (var again = new FormImage())
            {
                again.Show();
                Assert.Equal("CFX", ((TextBox)McuUi.Get(again, "txt_filter")).Text);
                Assert.Equal("4799", ((ComboBox)McuUi.Get(again, "combo_wnr")).Text);
                again.Close();
            }
            // The filter is set back to the ASM value the constructor uses, and saved so later
            // tests start from it.
            Setting("diskfilter", "ASM");
            Settings().GetType().GetMethod("Save").Invoke(Settings(), null);
        }
    }
}
