/*
 * Runs the Dcs task engine end to end against a DcsDevice served on the far side of a socat
 * pseudo-terminal pair, so every test goes through real request encoding, serial transfer and
 * answer decoding. Pty starts socat, which must be on the path, and a background reader that turns
 * each chunk read from end A into an item of the Rx queue. DcsLink places the device on end B and
 * drives the engine from end A. Run starts the queued tasks and steps them, calling Exchange for
 * each prepared request, which writes the encoded bytes and feeds Rx chunks to the decoder until
 * one answer decodes. Tests then compare the engine's config fields with the device's state, or
 * change that state to make a check fail.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DcsStandIn;
using fb_configurator;
using Xunit;

namespace suite.tests
{
    /// <summary>
    /// The Dcs task engine (003 Dcs.Engine.cs, shared by 001 and 003) against the DCS stand-in on a socat pty pair.
    /// DcsLink passes requests and answers the way the forms' stepTask/sendString/rxDecoded do.
    /// </summary>
    public class DcsEngineTests
    {
        /// <summary>
        /// A linked pty pair whose two ends appear as the paths A and B; whatever is written to one
        /// end can be read from the other.
        /// </summary>
        internal sealed class Pty : IDisposable
        {
            readonly Process socat;
            public readonly string A, B;
            public FileStream Port;
            /// <summary>
            /// Filled only by the reader thread; consumers take chunks with a timeout, so a missing
            /// answer fails a test instead of hanging it.
            /// </summary>
            public readonly BlockingCollection<byte[]> Rx = new BlockingCollection<byte[]>();

            public Pty()
            {
                // A fresh GUID in the link names keeps tests that run in parallel from sharing a
                // pair.
                string d = Path.Combine(Path.GetTempPath(), "dcsdev_" + Guid.NewGuid().ToString("N"));
                A = d + "_a"; B = d + "_b";
                socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + A + " pty,raw,echo=0,link=" + B) { UseShellExecute = false, RedirectStandardError = true });
                // socat creates the links asynchronously, so this polls for up to 100 × 50 ms = 5
                // s; if they still don't exist, the FileStream opens below throw.
                for (int i = 0; i < 100 && !(File.Exists(A) && File.Exists(B)); i++) Thread.Sleep(50);
                // one stream per direction: a FileStream's buffer is not shared safely by a reading and a writing thread
                Port = new FileStream(A, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                // Buffer size 1 means each Read returns as soon as the pty has bytes, so answers
                // arrive without waiting for a full buffer.
                FileStream input = new FileStream(A, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                new Thread(() =>
                {
                    byte[] b = new byte[1024];
                    // The loop ends on a zero-length read or when the pty closes and Read throws;
                    // the exception is swallowed so the background thread just ends.
                    try { int n; while ((n = input.Read(b, 0, b.Length)) > 0) Rx.Add(b.Take(n).ToArray()); } catch { }
                }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Flush is needed after each write because the stream is buffered; without it a
            /// request might not reach the device before Exchange starts waiting.
            /// </summary>
            public void Write(byte[] b) { Port.Write(b, 0, b.Length); Port.Flush(); }

            public void Dispose()
            {
                // Killing socat removes the links; Kill throws if the process has already exited,
                // which is ignored.
                try { socat.Kill(); } catch { }
                socat.Dispose();
            }
        }

        internal sealed class DcsLink : IDisposable
        {
            /// <summary>
            /// Not readonly: a test can swap in a new Dcs to act as a second program on the same
            /// device.
            /// </summary>
            public Dcs dcs = new Dcs();
            public readonly Pty pty = new Pty();
            public readonly DcsDevice dev;

            public DcsLink(bool checkFirmware = false)
            {
                // The device listens on end B while the engine uses end A; checkFirmware selects
                // the device's CHECK firmware mode, which MemCheck and the Bluetooth slave rely
                // on.
                dev = new DcsDevice(pty.B, checkFirmware);
                dev.Start();
            }

            /// <summary>Queues the tasks and runs them to the end, as FormTabellenDcs.stepTask(true) does.</summary>
            public Dcs.TaskStep Run(params Dcs.Tasks[] tasks)
            {
                foreach (var t in tasks) dcs.taskStart(t);
                // On the first pass the step left by taskStart is used as it is; only later passes
                // call taskNextStep, so a request already prepared by taskStart is not skipped.
                Dcs.TaskStep s = dcs.taskStep;
                for (bool first = true; dcs.taskIsStarted; first = false)
                {
                    if (!first) s = dcs.taskNextStep();
                    // Info keeps the task text and the decoded error so Ok can show it as the
                    // assertion message; taskStop clears taskIsStarted, otherwise the loop would
                    // keep stepping.
                    if (Dcs.TaskStep.ERROR_FOUND == s) { Info = dcs.taskInfo + " " + dcs.response.errorToString(); dcs.taskStop(); return s; }
                    // Any other step (for example DONE or a step with no request) just advances on
                    // the next pass without touching the port.
                    if (Dcs.TaskStep.REQUEST_PREPARED == s || Dcs.TaskStep.LOG_CHANGED_AND_REQUEST_PREPARED == s) Exchange();
                }
                return s;
            }

            public string Info = "";

            /// <summary>
            /// Passes only when the last step seen is DONE; ERROR_FOUND or any other final step
            /// fails with Info.
            /// </summary>
            public void Ok(params Dcs.Tasks[] tasks) { Assert.True(Dcs.TaskStep.DONE == Run(tasks), Info); }

            /// <summary>Sends dcs.request and decodes the answer; an accepted answer goes to the request's handler.</summary>
            public void Exchange()
            {
                Dcs.Request req = dcs.request;
                // An encode failure is reported with the request's own error text before anything
                // is written.
                Assert.True(req.encode(), req.errorToString());
                pty.Write(req.tx());
                bool decoded = false;
                while (!decoded)
                {
                    byte[] chunk;
                    // Each chunk gets its own 5 s wait, so a slow but steady answer spread over
                    // several chunks still passes.
                    Assert.True(pty.Rx.TryTake(out chunk, 5000), "no answer to " + req.command.id);
                    dcs.response.rx(chunk);
                    // one answer per request: the forms step the task inside their decode loop, before decoding again
                    if (dcs.response.decode(req, false, false))
                    {
                        decoded = true;
                        var e = dcs.response.error;
                        // CHECK_STATUS answers are handed on as accepted, and so are CHECK_ERR
                        // answers to FW_CRC_CALC; other errors leave the handler uncalled and the
                        // task sees the response error on its next step.
                        if ((Dcs.Error.OK == e || Dcs.Error.CHECK_STATUS == e || (Dcs.Error.CHECK_ERR == e && Dcs.Command.FW_CRC_CALC == req.command)) && null != req.responseHandler)
                            req.responseHandler(dcs.response);
                    }
                }
            }

            /// <summary>
            /// Stops the device first so it no longer uses end B when socat is killed.
            /// </summary>
            public void Dispose() { dev.Stop(); pty.Dispose(); }
        }

        /// <summary>
        /// The connect sequence most tests run first so config holds the device's identity,
        /// firmware CRC and Bluetooth state.
        /// </summary>
        static readonly Dcs.Tasks[] Connect = { Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_FirmwareCrc, Dcs.Tasks.TASK_TchOn, Dcs.Tasks.TASK_Bluetooth };

        [Fact]
        public void ConnectReadsTheFoundValuesAndDisconnectAllowsBluetooth()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                var c = l.dcs.config;
                Assert.True(c.validConnect && c.validFirmwareCrc && c.validBt);
                Assert.Equal(Dcs.Config.DcsFirmwareType.DCS, c.dcsFirmwareType);
                Assert.Equal("DCS8_12", c.dcsFirmwareversion);
                Assert.Equal("007", c.uuid_fzg);
                Assert.Equal("DCS", c.uuid_dcs);
                Assert.Equal("DCS 8 Fahrzeugsteuerung", c.dcsProduktname.TrimEnd());
                Assert.Equal(1001u, c.dcsSeriennummer);
                Assert.Equal("BT-MOD 4.2", c.bt_typ);
                Assert.Equal(Dcs.LOG_MAGIC_EXPECTED, c.log_magic);
                Assert.True(l.dev.TchOn);

                // TchOff is checked against the device itself, not the engine's config, so the
                // command really reached the DCS.
                l.Ok(Dcs.Tasks.TASK_TchOff, Dcs.Tasks.TASK_BluetoothAllow);
                Assert.False(l.dev.TchOn);
                Assert.NotEqual(0, Dcs.ConfigBtAllowState.ALLOW_BT & l.dcs.config.dcsFirmwareBtState);
            }
        }

        [Fact]
        public void DataReadsAndWritesTakeTheirThreeByteOffset()
        {
            var dcs = new Dcs();
            dcs.taskStart(Dcs.Tasks.TASK_DataAll);
            Assert.Equal(Dcs.TaskStep.REQUEST_PREPARED, dcs.taskNextStep());
            Assert.Equal(new byte[] { 4, 0x36, 0, 0, 0, 10 }, dcs.request.outBuff.Take(6).ToArray());   // length, DATA_RD, offset 0, 10 bytes
            // Only checks that a DATA_WR request with offset 240 and one byte is built without
            // error; nothing is sent.
            Assert.Equal(Dcs.Error.OK, new Dcs.Request(Dcs.Command.DATA_WR, new object[] { 240, new byte[] { 7 } }).error);
        }

        [Fact]
        public void DcsIdWrittenIsReadBackAndChecked()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                // A return of 0 is asserted before writing; the UUID values are then read back by
                // TASK_Connect and compared by TASK_DcsUuidCheck.
                Assert.Equal(0, l.dcs.config.encodeConfigDcsUuid("123", "11 07 20 19 05 14 00 00 00 99", "XYZ"));
                l.Ok(Dcs.Tasks.TASK_DcsUuidWrite, Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_DcsUuidCheck);
                Assert.Equal("123", l.dcs.config.uuid_fzg);
                Assert.Equal("XYZ", l.dcs.config.uuid_dcs);
                Assert.Equal("11072019051400000099", l.dcs.config.uuid_base.Replace(" ", ""));
            }
        }

        [Fact]
        public void DeviceListWrittenIsReadBack()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                // All 30 slots are filled, with blanks in between, so the read-back also covers
                // empty entries and the last slot.
                string[] list = Enumerable.Repeat("", 30).ToArray();
                list[0] = "DEV0001"; list[1] = "FB-4711"; list[29] = "LAST-DEVICE-14";
                Assert.Equal(0, l.dcs.config.encodeConfigDevices(list));
                l.Ok(Dcs.Tasks.TASK_DevicesWrite, Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_DevicesCheck);
                // a second program connecting to the same DCS finds the list
                var other = new Dcs();
                l.dcs = other;
                l.Ok(Dcs.Tasks.TASK_Connect);
                // The second Dcs has never encoded a list, so equality shows the list came from
                // the device and not from the first engine's memory.
                Assert.Equal(list, other.config.uuid_mobil);
            }
        }

        [Fact]
        public void DeviceCheckFindsAListThatDiffers()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                string[] list = Enumerable.Repeat("", 30).ToArray();
                list[2] = "DEV0003";
                // The device still holds its own list from connecting, so the check compares
                // against it and must fail; Info names the differing entry.
                l.dcs.config.encodeConfigDevices(list);
                Assert.Equal(Dcs.TaskStep.ERROR_FOUND, l.Run(Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_DevicesCheck));
                Assert.Contains("DEV0003", l.Info);
            }
        }

        static string SrecFile(int records)
        {
            // S3 records of 32 bytes from 0x1000: records * 128 bytes of code
            var sb = new StringBuilder("S00600004844521B\n");
            // For records = 2 this covers 0x1000 to 0x10FF: 256 bytes in 8 records of 32 bytes.
            for (int a = 0x1000; a < 0x1000 + records * 128; a += 32)
            {
                byte[] r = new byte[1 + 4 + 32];
                // The count byte is 37: 4 address bytes, 32 data bytes and the checksum byte that
                // is appended after the loop.
                r[0] = (byte)(r.Length);
                r[1] = (byte)(a >> 24); r[2] = (byte)(a >> 16); r[3] = (byte)(a >> 8); r[4] = (byte)a;
                // Data bytes follow (address + i × 7) mod 256, so every block has distinct content
                // and a changed byte changes the CRC.
                for (int i = 0; i < 32; i++) r[5 + i] = (byte)(a + i * 7);
                // The checksum is the ones' complement of the byte sum of count, address and data,
                // as S-record readers expect.
                byte sum = 0; foreach (byte x in r) sum += x;
                sb.Append("S3").Append(string.Concat(r.Select(x => x.ToString("X2")))).Append(((byte)~sum).ToString("X2")).Append('\n');
            }
            sb.Append("S70500001000EA\n");
            string f = Path.Combine(Path.GetTempPath(), "dcsdev_" + Guid.NewGuid().ToString("N") + ".s19");
            File.WriteAllText(f, sb.ToString());
            return f;
        }

        [Fact]
        public void FirmwareOfThreeBlocksIsWrittenAndItsCrcChecked()
        {
            string file = SrecFile(2);
            try
            {
                using (var l = new DcsLink())
                {
                    l.Ok(Connect);
                    var srec = new SRecDec();
                    Assert.Equal(SRecDec.Error.NONE, srec.load(file));
                    Assert.True(l.dcs.firmware128Pack(srec));
                    // The 256 bytes of code are expected to pack into three firmware blocks.
                    Assert.Equal(3ul, l.dcs.frmwBuffLen / Dcs.Command.FW_BYTES_PER_BLOCK);
                    l.Ok(Dcs.Tasks.TASK_FirmwareWrite, Dcs.Tasks.TASK_FirmwareCrc, Dcs.Tasks.TASK_FirmwareCrcCheck);
                    Assert.Equal(l.dcs.frmwCRC32, l.dcs.config.dcsFahrzeugsoftwareChksum);
                    // The device's saved CRC matching the engine's own calculation shows the
                    // blocks arrived intact.
                    Assert.Equal(l.dcs.frmwCRC32, l.dev.FirmwareCrcSaved);

                    // a firmware that changed on the DCS fails the CRC check
                    l.dev.Firmware[200] ^= 0xFF;
                    // Flipping all bits of byte 200 changes the device CRC, so the check task
                    // stops with ERROR_FOUND.
                    Assert.Equal(Dcs.TaskStep.ERROR_FOUND, l.Run(Dcs.Tasks.TASK_FirmwareCrc, Dcs.Tasks.TASK_FirmwareCrcCheck));

                    // clearing leaves CRC 0
                    l.Ok(Dcs.Tasks.TASK_FirmwareClear, Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_FirmwareCrc);
                    Assert.Equal(0u, l.dcs.config.dcsFahrzeugsoftwareChksum);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void FirmwareReadBackThatDiffersStopsTheWrite()
        {
            string file = SrecFile(2);
            try
            {
                using (var l = new DcsLink())
                {
                    var srec = new SRecDec();
                    srec.load(file);
                    l.dcs.firmware128Pack(srec);
                    // the DCS stores block 1 wrongly: the read-back compare in taskNextStep must stop the task
                    l.dcs.taskStart(Dcs.Tasks.TASK_FirmwareWrite);
                    Dcs.TaskStep s = l.dcs.taskStep;
                    // Stepped by hand instead of Run so the device's firmware can be altered just
                    // before each read-back request.
                    for (bool first = true; l.dcs.taskIsStarted && Dcs.TaskStep.ERROR_FOUND != s; first = false)
                    {
                        if (!first) s = l.dcs.taskNextStep();
                        if (Dcs.TaskStep.REQUEST_PREPARED == s)
                        {
                            bool read = Dcs.Command.FW_RD == l.dcs.request.command;
                            // The change is made before the read is answered, so the read-back
                            // differs from what was written and the compare fails.
                            if (read) l.dev.Firmware[5] ^= 0x55;
                            l.Exchange();
                        }
                    }
                    Assert.Equal(Dcs.TaskStep.ERROR_FOUND, s);
                    Assert.Contains("blk1", l.dcs.taskInfo);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void LogsAreReadFromTheRing()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                // After connecting, the device reports 9 entries in its error log.
                Assert.Equal(9, l.dcs.config.log_errWr);
                l.Ok(Dcs.Tasks.TASK_LogErr, Dcs.Tasks.TASK_LogPih, Dcs.Tasks.TASK_LogDia);
                // Each log task adds its entries to logNr: 9 error entries, then 3 and 2 from the
                // next two logs.
                Assert.Equal(9 + 3 + 2, l.dcs.config.logNr);
                Assert.StartsWith("0x01,2026-03-02 08:15:00.000,", l.dcs.config.logMessage[0]);
                Assert.StartsWith("0x20,2026-03-02 10:15:00.000,", l.dcs.config.logMessage[11]);
                Assert.StartsWith("0x08,2026-03-03 08:15:00.000,", l.dcs.config.logMessage[13]);
            }
        }

        [Fact]
        public void ProductDataWrittenIsChecked()
        {
            using (var l = new DcsLink())
            {
                l.Ok(Connect);
                Assert.Equal(0, l.dcs.config.encodeConfigProduct("DCS 8 Test", "60000001", "61000002", "4711", "2650"));
                l.Ok(Dcs.Tasks.TASK_ProductWrite, Dcs.Tasks.TASK_Connect, Dcs.Tasks.TASK_ProductCheck);
                Assert.Equal(4711u, l.dcs.config.dcsSeriennummer);
                Assert.Equal("2650", l.dcs.config.dcsProduktionsdatum);
            }
        }

        [Fact]
        public void EepromBackupIsRestored()
        {
            using (var l = new DcsLink())
            {
                // The flag has to be set before TASK_EepAll so the read EEPROM is kept in
                // eepBackup.
                l.dcs.config.backingupEep = true;
                l.Ok(Dcs.Tasks.TASK_EepAll);
                Assert.True(l.dcs.config.validEep);
                Assert.Equal(l.dev.Eeprom, l.dcs.config.eepBackup);
                byte[] saved = (byte[])l.dev.Eeprom.Clone();
                // The first 600 bytes are zeroed on the device so the restore has to write them
                // back for the arrays to match.
                Array.Clear(l.dev.Eeprom, 0, 600);
                l.dcs.config.restoringEep = true;
                l.Ok(Dcs.Tasks.TASK_EepRestore);
                Assert.Equal(saved, l.dev.Eeprom);
                // The restore task clears the flag when it finishes, so a later EEPROM read does
                // not restore again.
                Assert.False(l.dcs.config.restoringEep);
            }
        }

        [Fact]
        public void BluetoothRoundTripThroughTheCheckSlave()
        {
            using (var master = new DcsLink())
            using (var slave = new DcsLink(checkFirmware: true))
            {
                // Links the two devices' radios: bytes the master passes on are received by the
                // slave.
                master.dev.LinkRadio(slave.dev);
                master.Ok(Dcs.Tasks.TASK_BluetoothAllow);
                // the master's port carries the string transparently to the slave, which reports it (BT_CHECKRX)
                master.pty.Write(Encoding.ASCII.GetBytes("abc+"));
                // The transfer to the slave is asynchronous; the pause gives it time to arrive
                // before the slave is asked.
                Thread.Sleep(200);
                string srx = null;
                // The handler reads inBuff[0] as the string length and the text from offset 2, so
                // "abc+" gives length 4.
                slave.dcs.request = new Dcs.Request(Dcs.Command.BT_CHECKRX, new object[0], r => srx = Encoding.ASCII.GetString(r.inBuff, 2, r.inBuff[0]));
                slave.Exchange();
                Assert.Equal("abc+", srx);
                // and sends it back (BT_CHECKTX): it leaves the master's port as it is
                slave.dcs.request = new Dcs.Request(Dcs.Command.BT_CHECKTX, new object[] { Encoding.ASCII.GetBytes(srx) });
                slave.Exchange();
                byte[] mrx;
                Assert.True(master.pty.Rx.TryTake(out mrx, 2000));
                Assert.Equal("abc+", Encoding.ASCII.GetString(mrx));
            }
        }

        [Fact]
        public void MemCheckOfTheCheckFirmwareEndsDone()
        {
            using (var l = new DcsLink(checkFirmware: true))
            {
                l.Ok(Dcs.Tasks.TASK_Connect);
                Assert.Equal(Dcs.Config.DcsFirmwareType.CHECK, l.dcs.config.dcsFirmwareType);
                string msg = null;
                l.dcs.request = new Dcs.Request(Dcs.Command.MEM_CHECK, new object[] { 0 });
                l.Exchange();
                // Polls at most 10 times until a message has been formatted and inBuff[2] is 4, so
                // a check that never finishes fails the assertion instead of looping forever.
                for (int i = 0; i < 10 && (null == msg || l.dcs.response.inBuff[2] != 4); i++)
                {
                    l.dcs.request = new Dcs.Request(Dcs.Command.MEM_CHECK, new object[] { 1 }, r => msg = Dcs.Command.responseMEM_CHECKtoString(r));
                    l.Exchange();
                }
                Assert.StartsWith("100%", msg);
            }
        }
    }
}
