/*
 * Drives a queue of device tasks and pages through ring-buffer logs held in fixed regions of
 * device memory. taskStart appends a task to taskList and adds its expected step count to
 * taskStepCount. When no task is marked started, it makes the head of the list current and calls
 * taskNewNextStep. taskNextStep is called for each step: it checks or stores the data in the last
 * response, advances via taskNewNextStep, and when that yields 0 calls taskStart(TASK_NO) to
 * launch the next queued task. logFirst, logNext and logNextDwnLen share the log cursor fields,
 * and logCount reuses them to count read packages without disturbing a running download.
 */
using dravivio;
using obdatix;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Windows.Forms;

namespace dcs_configurator
{
    public partial class Dcs
    {
        public const int MS_WAIT_AFTER_TCH_CONFIGURE = 3000;
        public const int MS_WAIT_AFTER_FIRMWARE_UPDATE = 5000;

        private const uint PREFIX_UUID_BASE = 0x1107;
        private const uint PREFIX_UUID_MOBIL = 0x0f09;

        public const uint NO_CHKSUM = 0xffffffff; 

        /// <summary>
        /// Upper bound on payload bytes in one package. logNextDwnLen packs whole log entries up to
        /// this size, and the table and data tasks place each block in their buffers at multiples
        /// of it.
        /// </summary>
        private const int PKG_DATA_MAX_LEN = 240;
        private const int REQUEST_BUFF_LEN = 256;
        private const int USB_BUFF_LEN = 1024;
        // DCS_BUFF_LEN has been cut down to 512 not OUT 1024 and IN 1024 ( do the math )
        // ... sendPackage() DCS_OUT: cmd+len+crc+ETX+6*DLE = 5+240+2+1+6 = 254 byte
        // ... readPackage() DCS_IN:  cmd+len+dat+crc+ETX+2*DLE = 5+240+2+1+2  = 250 byte
        // .     DCS_BUFF_LEN=512 = 250+254+8 little overhead
        // conclusion: we shouldn't allocate more memory as needed
        private const int DCS_BUFF_LEN = 512;

        public Dcs.Request request;
        public byte[] frmwBuff;
        public UInt64 frmwBuffLen;
        public UInt64 frmwRecCnt;
        public UInt32 frmwCRC32;
        public Exception frmwException;
        /// <summary>
        /// Selects what taskNextStep does with read responses: 10 stores and 11 compares firmware
        /// blocks, 30 stores EEPROM pages, 60 and 61 store or compare table blocks, and 70 and 71
        /// do the same for data blocks.
        /// </summary>
        private int frmwDwnAction;

        /// <summary>
        /// Memory layout of the logs: a 32-byte management area, then error, PIH and DIA regions,
        /// with the IBN region overlapping them. Each region's size divides exactly by its entry
        /// length. Error is 174112/32 = 5441 entries, PIH is 88000/40 = 2200, DIA is 262144/64 =
        /// 4096 and IBN is 524224/64 = 8191. logNext depends on this to land exactly on the end
        /// address and wrap.
        /// </summary>
        public const int LOG_MANAGEMENT_START_ADDRESS = 0;
        public const int LOG_MANAGEMENT_END_ADDRESS = 32;
        public const UInt32 LOG_MAGIC_EXPECTED = 0xdeadcafe;
        public const int LOG_ERR_START_ADDRESS = 32;
        public const int LOG_ERR_END_ADDRESS = 174144;
        public const int LOG_ERR_LEN = 32;
        public const int LOG_PIH_START_ADDRESS = 174144;
        public const int LOG_PIH_END_ADDRESS = 262144;
        public const int LOG_PIH_LEN = 40;
        public const int LOG_DIA_START_ADDRESS = 262144;
        public const int LOG_DIA_END_ADDRESS = 524288;
        public const int LOG_DIA_MAX_COUNT = 2;
        public const int LOG_DIA_LEN = 64;
        public const int LOG_IBN_START_ADDRESS = 32;
        public const int LOG_IBN_END_ADDRESS = 524256;
        public const int LOG_IBN_LEN = 64;
        private UInt64 frmwDwnIdx;
        private UInt16 frwmDwnPage;
        private UInt16 frwmDwnPageCnt;

        /// <summary>
        /// Framing bytes for packages. The DCS_BUFF_LEN comment counts ETX and the DLE bytes when
        /// sizing a package.
        /// </summary>
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte DLE = 0x1B;
        public const byte NAK = 0x15;

        public Dcs.Tasks task;
        public Dcs.TaskStep taskStep;
        public int taskStepNo;
        public int taskStepCount;
        private int taskConfigReadWait;
        public Dcs.Response response;
        private UInt32 logDwnAddr;
        private Byte logDwnLen;
        private UInt32 logStartAddr;
        private UInt32 logEndAddr;
        private Byte[] FirmwareAllBlk;
        private Byte[] EepAllPg;
        private Byte[] TabAllBlk;
        private Byte[] DataAllBlk;
        public Dcs.Config config;

        public string taskInfo;

        /// <summary>
        /// Tasks waiting to run, in order. taskStart appends to it and removes the head once that
        /// task is begun. taskStop empties it.
        /// </summary>
        private List<Dcs.Tasks> taskList;
        
        /// <summary>
        /// Shorthand that passes the context "dcs" to CLang.tl8. taskNextStep formats its error
        /// texts through it.
        /// </summary>
        private static string tl8(string myString, string context = "dcs")
        {
            return CLang.tl8(myString, context, false);
        }

        public static string Translate(string myString, string context, object[] pars, bool backTranslate=false)
        {
            return CLang.tl8(myString, context, pars, backTranslate);
        }
        /// <summary>
        /// Sets the log cursor to a ring described by read index rd, write index wr, byte bounds
        /// and entry length, then sizes the first package. Returns true only when entries are
        /// pending (rd differs from wr).
        /// </summary>
        private bool logFirst(int rd, int wr, int startAddress, int endAddress, int entryLen)
        {
            this.config.logRd = rd;
            this.config.logRdEnd = wr;
            this.logStartAddr = (UInt32)startAddress;
            this.logEndAddr = (UInt32)endAddress;
            this.config.logLen = entryLen;
            // Byte address of entry rd. For the error log with rd = 3: 32 + 3 * 32 = 128.
            this.logDwnAddr = (UInt32)((long)this.logStartAddr + (long)this.config.logRd * (long)this.config.logLen);
            this.logDwnLen = this.logNextDwnLen();
            return this.config.logRd != this.config.logRdEnd;
        }

        /// <summary>
        /// Advances past the package just sized. It moves logRd by the number of entries in it, or
        /// wraps both index and address to the region start when the end address is reached
        /// exactly. It then sizes the next package, and returns false once the read index meets the
        /// write index.
        /// </summary>
        private bool logNext()
        {
            this.logDwnAddr += (UInt32)this.logDwnLen;
            // Packages never cross logEndAddr, so reaching it means the ring wraps. Index 0
            // corresponds to logStartAddr.
            if (this.logDwnAddr != this.logEndAddr)
            {
                this.config.logRd = (int)((int)this.config.logRd + (int)this.logDwnLen / (int)this.config.logLen);
            }
            else
            {
                this.config.logRd = 0;
                this.logDwnAddr = this.logStartAddr;
            }
            this.logDwnLen = this.logNextDwnLen();
            return this.config.logRd != this.config.logRdEnd;
        }

        /// <summary>
        /// Counts how many bytes of whole entries fit in the next package. It stops before
        /// exceeding PKG_DATA_MAX_LEN, before passing the region end, and before reaching the write
        /// index. It returns 0 when rd already equals logRdEnd.
        /// </summary>
        private Byte logNextDwnLen()
        {
            int num1 = 0;
            int num2 = 0;
            // With 240 bytes allowed, 32-byte entries give 7 per package (224), 40-byte entries
            // give 6 (240) and 64-byte entries give 3 (192). The result always fits in a byte.
            while (num1 + this.config.logLen <= (int)Dcs.PKG_DATA_MAX_LEN && (long)this.logDwnAddr + (long)num1 + (long)this.config.logLen <= (long)this.logEndAddr && num2 + (int)this.config.logRd != this.config.logRdEnd)
            {
                num1 += this.config.logLen;
                ++num2;
            }
            return (byte)num1;
        }

        /// <summary>
        /// Returns how many read packages a download of the given log would need. It runs logFirst
        /// and logNext to the end, then puts back every cursor field it touched.
        /// </summary>
        private int logCount(int rd, int wr, int startAddress, int endAddress, int entryLen)
        {
            int logRd = this.config.logRd;
            int logRdEnd = this.config.logRdEnd;
            int logLen = this.config.logLen;
            uint logDwnAddr = this.logDwnAddr;
            int logDwnLen = (int)this.logDwnLen;
            uint logStartAddr = this.logStartAddr;
            uint logEndAddr = this.logEndAddr;
            int num = 0;
            // Example: error log with rd = 0 and wr = 10. logFirst sizes 7 entries (count 1).
            // logNext moves rd to 7 and sizes 3 entries (count 2). The next logNext moves rd to 10
            // and returns false, so the result is 2.
            if (this.logFirst(rd, wr, startAddress, endAddress, entryLen))
            {
                ++num;
                while (this.logNext())
                    ++num;
            }
            // Restoring matters because taskStart calls this while another log task may be
            // mid-download using the same fields.
            this.config.logRd = logRd;
            this.config.logRdEnd = logRdEnd;
            this.config.logLen = logLen;
            this.logDwnAddr = logDwnAddr;
            this.logDwnLen = (byte)logDwnLen;
            this.logStartAddr = logStartAddr;
            this.logEndAddr = logEndAddr;
            return num;
        }

        /// <summary>
        /// Formats a year and ISO 8601 week number, using the current time when date is left at its
        /// default. The default format gives two-digit year and two-digit week, e.g. "2407".
        /// </summary>
        public static string weekOfYearISO8601(DateTime date = default(DateTime), string format = "{0:yy}{1:00}")
        {
            if (default(DateTime) == date)
                date = DateTime.Now;
            
            GregorianCalendar myKalender = new GregorianCalendar(GregorianCalendarTypes.Localized);

            int jahr = date.Year;
            int woche = myKalender.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            // GetWeekOfYear with FirstFourDayWeek and Monday can report week 53 for late-December
            // days that ISO places in week 1 of the next year. If the date a week later is in week
            // 2, the week is corrected to 1.
            if (woche > 52)
            {
                DateTime next_week = date.AddDays(7);
                if (myKalender.GetWeekOfYear(next_week, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) == 2)
                    woche = 1;
            }
            // Early-January days still in week 52 or 53 belong to the previous year. Late-December
            // days in week 1 belong to the next year.
            if (woche >= 52 && date.Month == 1)
            {
                jahr--;
            }
            if (woche == 1 && date.Month == 12)
            {
                jahr++;
            }

            // Only the year of myDate is used by the default format's {0:yy}. The week is
            // zero-padded by {1:00}.
            DateTime myDate = new DateTime(jahr, 1, 1);
            return String.Format(format, myDate, woche);
        }       

        /// <summary>
        /// Set when a queued task is made current, and cleared by taskDone and taskStop. While
        /// true, taskStart only queues new tasks and does not begin them.
        /// </summary>
        public bool taskIsStarted { get; private set; }
        public bool taskIsWaiting { get; private set; }

        /// <summary>
        /// Produces a prefix such as "Task TASK_Connect/3 info - " from the current task, step
        /// number and info text.
        /// </summary>
        public String taskToString()
        {
            String ret = String.Format("Task {0}/{1} {2} - ", this.task, this.taskStepNo, this.taskInfo);
            return ret;
        }
        /// <summary>
        /// Abandons the current task and everything queued, and resets the step total. It returns
        /// DONE.
        /// </summary>
        public TaskStep taskStop() {
            taskInit(Dcs.Tasks.TASK_NO, false, false, 0, Dcs.TaskStep.DONE, "");
            this.taskList.Clear();
            this.taskStepCount = 0;
            return this.taskStep;
        }
        /// <summary>
        /// Overwrites every task state field at once. taskStart uses it to make a queued task
        /// current, and taskStop uses it with the defaults to reset.
        /// </summary>
        private TaskStep taskInit(Dcs.Tasks task = Dcs.Tasks.TASK_NO, bool taskIsStarted = false, bool taskIsWaiting = false, int taskStepNo = 0, Dcs.TaskStep taskStep = Dcs.TaskStep.DONE, String taskInfo = "")
        {
            this.task = task;
            this.taskIsStarted = taskIsStarted;
            this.taskIsWaiting = taskIsWaiting;
            this.taskStepNo = taskStepNo;
            this.taskStep = taskStep;
            this.taskInfo = taskInfo;
            return this.taskStep;
        }

        /// <summary>
        /// Marks the step as ERROR_FOUND and leaves taskIsStarted true by default, so a following
        /// taskStart(TASK_NO) does not begin the next queued task. An empty taskInfo keeps the
        /// previous text, which holds for all of these setters.
        /// </summary>
        private TaskStep taskError(String taskInfo = "", bool taskIsStarted = true, bool taskIsWaiting = false, Dcs.TaskStep taskStep = Dcs.TaskStep.ERROR_FOUND)
        {
            this.taskIsStarted = taskIsStarted;
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
                this.taskInfo = taskInfo;
            return this.taskStep;
        }

        /// <summary>
        /// Marks the task as waiting with a request prepared. taskStarted is not changed.
        /// </summary>
        private TaskStep taskSendWait(String taskInfo = "", bool taskIsWaiting = true, Dcs.TaskStep taskStep = Dcs.TaskStep.REQUEST_PREPARED)
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
                this.taskInfo = taskInfo;
            return this.taskStep;
        }

        /// <summary>
        /// Keeps the task waiting but reports CONTINUE. taskContinue below differs only in clearing
        /// the waiting flag.
        /// </summary>
        private TaskStep taskWaitMore(String taskInfo, bool taskIsWaiting = true, Dcs.TaskStep taskStep = Dcs.TaskStep.CONTINUE)
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
                this.taskInfo = taskInfo;
            return this.taskStep;
        }
        private TaskStep taskContinue(String taskInfo = "", bool taskIsWaiting = false, Dcs.TaskStep taskStep = Dcs.TaskStep.CONTINUE)
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
                this.taskInfo = taskInfo;
            return this.taskStep;
        }

        /// <summary>
        /// Clears taskIsStarted so that the next taskStart call may begin the following queued
        /// task.
        /// </summary>
        private TaskStep taskDone(String taskInfo, bool taskIsStarted = false, bool taskIsWaiting = false, Dcs.TaskStep taskStep = Dcs.TaskStep.DONE)
        {
            this.taskIsStarted = taskIsStarted;
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
                this.taskInfo = taskInfo;
            return this.taskStep;
        }
        /// <summary>
        /// Advances the current task by one step. It first checks or stores the payload of the last
        /// response for the read-back tasks, then asks taskNewNextStep for the next step. A result
        /// of 0 chains to taskStart(TASK_NO), which begins the next queued task when none is marked
        /// started. A compare mismatch returns ERROR_FOUND at once without advancing.
        /// </summary>
        public TaskStep taskNextStep()
        {
            this.taskStepNo++;
            this.taskIsWaiting = false;
            switch (this.task)
            {
                case Dcs.Tasks.TASK_NO:
                    this.taskInfo = string.Format(Dcs.tl8("No Task"));
                    this.taskStep = Dcs.TaskStep.ERROR_FOUND;
                    break;
                case Dcs.Tasks.TASK_FirmwareWrite:
                    // Bytes 2 and 3 hold a big-endian, 1-based block number, and the data starts
                    // at offset 4. Block 3 is compared against frmwBuff from 2 *
                    // FW_BYTES_PER_BLOCK. Block 0 is not checked.
                    if ((int)this.response.cmd == (int)Dcs.Command.FW_RD.responseNr && (int)this.response.error == 0)
                    {
                        int val1 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                        if (val1 != 0)
                        {
                            for (int index = 0; (long)index < (long)Dcs.Command.FW_BYTES_PER_BLOCK; ++index)
                            {
                                if ((int)this.response.inBuff[4 + index] != (int)this.frmwBuff[(long)Dcs.Command.FW_BYTES_PER_BLOCK * (long)(val1 - 1) + (long)index])
                                {
                                    this.taskStep = this.taskError(string.Format(Dcs.tl8("firmware compare failed in blk{0}"), (object)val1), true, false, Dcs.TaskStep.ERROR_FOUND);
                                    return this.taskStep;
                                }
                            }
                            Array.Copy((Array)this.response.inBuff, 4L, (Array)this.frmwBuff, (long)Dcs.Command.FW_BYTES_PER_BLOCK * (long)(val1 - 1), (long)Dcs.Command.FW_BYTES_PER_BLOCK);
                        }
                    }
                    // The same advance-and-chain sequence closes every task case below.
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                case Dcs.Tasks.TASK_EepAll:
                    if ((int)this.response.cmd == (int)Dcs.Command.EEP_RD.responseNr && (int)this.response.error == 0)
                    {
                        // The address in bytes 2 and 3 is turned into a page index. The page count
                        // is (inBuff[0] - 2) / 32, so inBuff[0] = 130 copies 4 pages. The copy
                        // happens only in action 30.
                        int index1 = ((int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3]) / (int)Dcs.Command.EEP_BYTES_PER_PAGE;
                        int length = ((int)this.response.inBuff[0] - 2) / 32;
                        if (30 == this.frmwDwnAction)
                        {
                            Array.Copy((Array)this.response.inBuff, 4L, (Array)this.EepAllPg, (long)index1 * (long)Dcs.Command.EEP_BYTES_PER_PAGE, (long)length * (long)Dcs.Command.EEP_BYTES_PER_PAGE);
                        }
                    }
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                case Dcs.Tasks.TASK_FirmwareAll:
                    if ((int)this.response.cmd == (int)Dcs.Command.FW_RD.responseNr && (int)this.response.error == 0)
                    {
                        // Here the block number is 0-based: block n lands at n *
                        // FW_BYTES_PER_BLOCK in FirmwareAllBlk. Action 11 compares a fresh read
                        // against what action 10 stored.
                        int index1 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                        if (10 == this.frmwDwnAction)
                            Array.Copy((Array)this.response.inBuff, 4L, (Array)this.FirmwareAllBlk, (long)index1 * (long)Dcs.Command.FW_BYTES_PER_BLOCK, (long)Dcs.Command.FW_BYTES_PER_BLOCK);
                        if (11 == this.frmwDwnAction)
                        {
                            int index2 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                            for (int index3 = 0; (long)index3 < (long)Dcs.Command.FW_BYTES_PER_BLOCK; ++index3)
                            {
                                if ((int)this.response.inBuff[4 + index3] != (int)this.FirmwareAllBlk[(long)index2 * (long)Dcs.Command.FW_BYTES_PER_BLOCK + (long)index3])
                                {
                                    this.taskStep = this.taskError(string.Format(Dcs.tl8("firmware check compare failed in blk{0}"), (object)index2), true, false, Dcs.TaskStep.ERROR_FOUND);
                                    return this.taskStep;
                                }
                            }
                        }
                    }
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                case Dcs.Tasks.TASK_TabAll:
                    if ((int)this.response.cmd == (int)Dcs.Command.TAB_RD.responseNr && (int)this.response.error == 0)
                    {
                        // Block numbers are 1-based, and only 10 bytes from offset 8 are kept per
                        // block, placed at (block - 1) * 240. For example, block 2 goes to offset
                        // 240.
                        int index1 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                        if (60 == this.frmwDwnAction)
                            Array.Copy((Array)this.response.inBuff, 8L, (Array)this.TabAllBlk, (long)((index1 - 1) * (int)Dcs.PKG_DATA_MAX_LEN), 10L);
                        if (61 == this.frmwDwnAction)
                        {
                            int index2 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                            for (int index3 = 0; index3 < 10; ++index3)
                            {
                                if ((int)this.response.inBuff[8 + index3] != (int)this.TabAllBlk[(index2 - 1) * (int)Dcs.PKG_DATA_MAX_LEN + index3])
                                {
                                    this.taskStep = this.taskError(string.Format(Dcs.tl8("table check compare failed in blk{0}"), (object)index2), true, false, Dcs.TaskStep.ERROR_FOUND);
                                    return this.taskStep;
                                }
                            }
                        }
                    }
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                case Dcs.Tasks.TASK_DataAll:
                    if ((int)this.response.cmd == (int)Dcs.Command.DATA_RD.responseNr && (int)this.response.error == 0)
                    {
                        // Same scheme as the table task, but the 10 bytes are taken from offset 4.
                        int index1 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                        if (70 == this.frmwDwnAction)
                            Array.Copy((Array)this.response.inBuff, 4L, (Array)this.DataAllBlk, (long)((index1 - 1) * (int)Dcs.PKG_DATA_MAX_LEN), 10L);
                        if (71 == this.frmwDwnAction)
                        {
                            int index2 = (int)this.response.inBuff[2] << 8 | (int)this.response.inBuff[3];
                            for (int index3 = 0; index3 < 10; ++index3)
                            {
                                if ((int)this.response.inBuff[4 + index3] != (int)this.DataAllBlk[(index2 - 1) * (int)Dcs.PKG_DATA_MAX_LEN + index3])
                                {
                                    this.taskStep = this.taskError(string.Format(Dcs.tl8("data check compare failed in blk{0}"), (object)index2), true, false, Dcs.TaskStep.ERROR_FOUND);
                                    return this.taskStep;
                                }
                            }
                        }
                    }
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                // Log reads need no payload check here, so they only advance.
                case Dcs.Tasks.TASK_LogErr:
                case Dcs.Tasks.TASK_LogPih:
                case Dcs.Tasks.TASK_LogDia:
                case Dcs.Tasks.TASK_LogIbn:
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                case Dcs.Tasks.TASK_Connect:
                case Dcs.Tasks.TASK_BluetoothAllow:
                case Dcs.Tasks.TASK_DcsUuidCheck:
                case Dcs.Tasks.TASK_DevicesCheck:
                case Dcs.Tasks.TASK_ProductCheck:
                case Dcs.Tasks.TASK_FirmwareCrc:
                case Dcs.Tasks.TASK_FirmwareCrcCheck:
                case Dcs.Tasks.TASK_Bluetooth:
                case Dcs.Tasks.TASK_TchOn:
                case Dcs.Tasks.TASK_TchOff:
                case Dcs.Tasks.TASK_DcsUuidWrite:
                case Dcs.Tasks.TASK_DcsUuidWriteBtMaster:
                case Dcs.Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_LJU_999:
                case Dcs.Tasks.TASK_DevicesWrite:
                case Dcs.Tasks.TASK_DevicesWriteBtMaster:
                case Dcs.Tasks.TASK_ProductWrite:
                case Dcs.Tasks.TASK_FirmwareClear:
                case Dcs.Tasks.TASK_EepRestore:
                    this.taskStep = this.taskNewNextStep();
                    if ((int)this.taskStep == 0)
                    {
                        this.taskStep = this.taskStart(Dcs.Tasks.TASK_NO, (Dcs.Config)null);
                        break;
                    }
                    break;
                // Any task not listed above ends with an error naming it.
                default:
                    this.taskInfo = string.Format(Dcs.tl8("Unknown Task {0}"), (object)this.task);
                    this.taskStep = Dcs.TaskStep.ERROR_FOUND;
                    break;
            }
            return this.taskStep;
        }
        /// <summary>
        /// Queues a non-TASK_NO task and adds its planned step count to taskStepCount, which
        /// accumulates across queued tasks until taskStop. Passing TASK_NO queues nothing and only
        /// tries to begin the head of the queue.
        /// </summary>
        public TaskStep taskStart(Dcs.Tasks task = Dcs.Tasks.TASK_NO, Dcs.Config config = null)
        {
            if (task != Dcs.Tasks.TASK_NO)
            {
                taskList.Add(task);
                switch (task)
                {
                    default: break;
                    case Dcs.Tasks.TASK_NO: this.taskStepCount = this.taskStepCount; break;
                    case Dcs.Tasks.TASK_Connect: this.taskStepCount = this.taskStepCount + 3 + 5; break;
                    case Dcs.Tasks.TASK_BluetoothAllow: this.taskStepCount = this.taskStepCount + 3; break;
                    case Dcs.Tasks.TASK_DcsUuidCheck: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_DevicesCheck: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_ProductCheck: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_FirmwareCrc: this.taskStepCount = this.taskStepCount + 1 + 1 + 1; break;
                    case Dcs.Tasks.TASK_FirmwareCrcCheck: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_Bluetooth: this.taskStepCount = this.taskStepCount + 1 + 1 + 1 + 7; break;
                    case Dcs.Tasks.TASK_TchOn: this.taskStepCount = this.taskStepCount + 1 + 1 + 1; break;
                    case Dcs.Tasks.TASK_TchOff: this.taskStepCount = this.taskStepCount + 1 + 1 + 1; break;
                    case Dcs.Tasks.TASK_DcsUuidWrite: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_DcsUuidWriteBtMaster: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_LJU_999: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_DevicesWrite: this.taskStepCount = this.taskStepCount + 15; break;
                    case Dcs.Tasks.TASK_DevicesWriteBtMaster: this.taskStepCount = this.taskStepCount + 15; break;
                    case Dcs.Tasks.TASK_ProductWrite: this.taskStepCount = this.taskStepCount + 2; break;
                    // Log step counts come from logCount and are used only when the instance field
                    // config is set and log_mode matches: 0 for the error, PIH and DIA logs, 1 for
                    // IBN. The config parameter is not read here.
                    case Dcs.Tasks.TASK_LogErr: this.taskStepCount = this.taskStepCount + (this.config != null && this.config.log_mode == 0 ? this.logCount(this.config.log_errRd, this.config.log_errWr, LOG_ERR_START_ADDRESS, LOG_ERR_END_ADDRESS, 32) : 0); break;
                    case Dcs.Tasks.TASK_LogPih: this.taskStepCount = this.taskStepCount + (this.config != null && this.config.log_mode == 0 ? this.logCount(this.config.log_pihRd, this.config.log_pihWr, LOG_PIH_START_ADDRESS, LOG_DIA_START_ADDRESS, 40) : 0); break;
                    case Dcs.Tasks.TASK_LogDia: this.taskStepCount = this.taskStepCount + (this.config != null && this.config.log_mode == 0 ? this.logCount(this.config.log_diaRd, this.config.log_diaWr, LOG_DIA_START_ADDRESS, LOG_DIA_END_ADDRESS, 64) : 0); break;
                    case Dcs.Tasks.TASK_LogIbn: this.taskStepCount = this.taskStepCount + (this.config != null && 1 == this.config.log_mode ? this.logCount(this.config.log_diaRd, this.config.log_diaWr, LOG_IBN_START_ADDRESS, LOG_IBN_END_ADDRESS, 64) : 0); break;
                    // Two steps per firmware block plus two. For a buffer of 10 blocks, 2 + 20 =
                    // 22.
                    case Dcs.Tasks.TASK_FirmwareWrite: this.taskStepCount = this.taskStepCount + 2 + 2 * (int)this.frmwBuffLen / (int)Dcs.Command.FW_BYTES_PER_BLOCK; break;
                    case Dcs.Tasks.TASK_FirmwareClear: this.taskStepCount = this.taskStepCount + 1; break;
                    case Dcs.Tasks.TASK_EepAll: this.taskStepCount = this.taskStepCount + 38; break;
                    case Dcs.Tasks.TASK_EepRestore: this.taskStepCount = this.taskStepCount + 1 + (int)Dcs.Command.EEP_PAGES; break;
                    case Dcs.Tasks.TASK_FirmwareAll: this.taskStepCount = this.taskStepCount + 2497; break;
                    case Dcs.Tasks.TASK_TabAll: this.taskStepCount = this.taskStepCount + 1170; break;
                    case Dcs.Tasks.TASK_DataAll: this.taskStepCount = this.taskStepCount + 514; break;
                }
            }
            // The head task's numeric enum value becomes taskStepNo, and its name becomes
            // taskInfo.
            if (!this.taskIsStarted && this.taskList.Count != 0)
            {
                this.taskInit(this.taskList[0], true, false, (int)this.taskList[0], Dcs.TaskStep.CONTINUE, this.taskList[0].ToString());
                this.taskStep = this.taskNewNextStep();
                // The task is removed only after taskNewNextStep has run, so during that call it
                // is still at index 0 of taskList.
                this.taskList.RemoveAt(0);
            }
            return this.taskStep;
        }
    }
}
