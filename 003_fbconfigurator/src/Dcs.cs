/*
 * Runs a device through queued multi-step tasks and splits its ring logs into packet-sized reads.
 * taskStart appends a task to taskList and adds its expected step total to taskStepCount. When no
 * task is started, it makes the head of the queue current. taskNextStep advances the current task:
 * for the firmware, EEPROM, table and data tasks it first checks or stores the previous response,
 * then asks taskNewNextStep for the next step, and a DONE result calls taskStart again so the next
 * queued task begins. The small task* helpers set the shared task, taskIsStarted, taskIsWaiting,
 * taskStep and taskInfo fields and return the new step. logFirst, logNext and logNextDwnLen walk a
 * log from its read index to its write index, and logCount runs that walk to size log tasks
 * without disturbing a walk in progress.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Runtime;
using fb_configurator;


namespace fb_configurator
{
    public partial class Dcs
    {
        public const int MS_WAIT_AFTER_TCH_CONFIGURE    = 3000;
        public const int MS_WAIT_AFTER_FIRMWARE_UPDATE  = 5000 ;
        const uint PREFIX_UUID_BASE             = 4359;         //Prefix des DCS uuids
        const uint PREFIX_UUID_MOBIL            = 3849;         //Prefix der VDCS uuids

        public const uint NO_CHKSUM					= 0xFFFFFFFF ;
        /// <summary>
        /// Largest payload of one log packet: logNextDwnLen packs whole entries up to this many
        /// bytes, for example 7 entries of 32 bytes (224) or 6 of 40 (240). TASK_TabAll and
        /// TASK_DataAll also use it as the stride between blocks in their buffers.
        /// </summary>
        const int PKG_DATA_MAX_LEN					= 240 ;
        const int REQUEST_BUFF_LEN 					= 256 ;
        const int USB_BUFF_LEN						= 1024 ;
        const int DCS_BUFF_LEN                      = 512 ;

        public Request  request ;
        /// <summary>
        /// Image for TASK_FirmwareWrite: block n (1-based) starts at (n-1)*FW_BYTES_PER_BLOCK and
        /// is compared against the read-back data. frmwBuffLen also sets that task's step total in
        /// taskStart.
        /// </summary>
        public byte[]   frmwBuff    ;
        public ulong    frmwBuffLen ;
        public ulong    frmwRecCnt  ;
        public uint     frmwCRC32   ;
        public Exception frmwException ;
        /// <summary>
        /// Mode code checked by taskNextStep: 10 stores and 11 verifies firmware blocks, 30 stores
        /// EEPROM pages, and 60/61 and 70/71 store and verify table and data blocks. With any other
        /// value those tasks only advance.
        /// </summary>
        int     frmwDwnAction       ;
        /// <summary>
        /// Log layout in bytes: a management area at 0..32, then the error, PIH and DIA ring
        /// regions back to back. Each region length is an exact multiple of its entry length
        /// (174112/32 = 5441, 88000/40 = 2200, 262144/64 = 4096), which logNext relies on to hit
        /// the end address exactly and wrap.
        /// </summary>
        public const int LOG_MANAGEMENT_START_ADDRESS   = 0;
        public const int LOG_MANAGEMENT_END_ADDRESS     = 32;
        public const uint LOG_MAGIC_EXPECTED            = 0xDEADCAFE;
        public const int LOG_ERR_START_ADDRESS   = 32;
        public const int LOG_ERR_END_ADDRESS     = 174144;
        public const int LOG_ERR_LEN    = 32;

        public const int LOG_PIH_START_ADDRESS   = 174144;
        public const int LOG_PIH_END_ADDRESS     = 262144;
        public const int LOG_PIH_LEN    = 40;

        public const int LOG_DIA_START_ADDRESS   = 262144;
        public const int LOG_DIA_END_ADDRESS     = 524288;
        public const int LOG_DIA_MAX_COUNT       = 2;
        public const int LOG_DIA_LEN    = 64;

        /// <summary>
        /// The IBN region spans 32..524256 (8191 entries of 64 bytes) and overlaps the other
        /// regions. taskStart counts it only when config.log_mode is 1, and counts the other three
        /// only in mode 0.
        /// </summary>
        public const int LOG_IBN_START_ADDRESS   = 32;
        public const int LOG_IBN_END_ADDRESS     = 524256;
        public const int LOG_IBN_LEN    = 64;

        ulong frmwDwnIdx;
        ushort frwmDwnPage ;
        ushort frwmDwnPageCnt ;

        public const Byte STX = 0x02;
        public const Byte ETX = 0x03;
        public const Byte DLE = 0x1B;
        public const Byte NAK = 0x15;
        /// <summary>
        /// ESC is an alias of DLE, so both names give the same byte.
        /// </summary>
        public const Byte ESC = DLE;

        // dcsStatus values: 0 disconnected, 1 connected, 4 protocol error, 5 unconnected
        public enum DcsStatus : byte { Disconnected = 0, Connected = 1, ConnectFault = 4, CommFault = 5 }
        public static class ConfigBtAllowState { public const byte ALLOW_BT = 1; }

        /// <summary>
        /// Shared task state, reset by taskInit and changed by the task* helpers. taskNextStep
        /// increments taskStepNo. taskStepCount accumulates the expected steps of every queued task
        /// until taskStop clears it.
        /// </summary>
        public Tasks task = Tasks.TASK_NO ;
        public TaskStep taskStep = TaskStep.DONE;
        public int taskStepNo = 0 ;
        public int taskStepCount = 0 ;
        int taskConfigReadWait = 0;

        /// <summary>
        /// Translates a text in the "dcs" context unless another context is passed.
        /// </summary>
        static string tl8(string myString, string context = "dcs") { return dravivio.CLang.tl8(myString, context, false); }

        public static string TranslateWithParams(string myString, string context, object[] pars, bool backTranslate = false) { return dravivio.CLang.tl8(myString, context, pars, backTranslate); }

        /// <summary>
        /// Starts a walk over a ring log whose next entry to read is rd and whose write index is
        /// wr. The first packet address is startAddress + rd*entryLen, so start 32, rd 3 and length
        /// 32 give 128, and its length comes from logNextDwnLen. Returns false when rd equals wr,
        /// meaning there is nothing to read. The walk state lives in config.logRd/logRdEnd/logLen
        /// and in logDwnAddr, logDwnLen, logStartAddr and logEndAddr, which logNext continues.
        /// </summary>
        bool logFirst(int rd, int wr, int startAddress, int endAddress, int entryLen)
        {
            config.logRd = rd;
            config.logRdEnd =wr;
            logStartAddr = (uint) startAddress ;
            logEndAddr = (uint)endAddress ;
            config.logLen = entryLen;
            logDwnAddr = (uint)(logStartAddr + config.logRd * config.logLen);
            logDwnLen = logNextDwnLen();
            return !(config.logRd == config.logRdEnd);
        }

        /// <summary>
        /// Moves past the packet described by logDwnAddr and logDwnLen. Landing exactly on
        /// logEndAddr wraps to index 0 at the start address. Otherwise rd advances by the entries
        /// in that packet, for example 224/32 = 7. Returns false once rd meets logRdEnd.
        /// </summary>
        bool logNext()
        {
            logDwnAddr += logDwnLen;
            if (logDwnAddr == logEndAddr)
            {
                config.logRd = 0;
                logDwnAddr = logStartAddr;
            }
            else
            {
                config.logRd += logDwnLen / config.logLen;
            }
            logDwnLen = logNextDwnLen();
            return !(config.logRd == config.logRdEnd);
        }

        /// <summary>
        /// Sizes the next packet by adding whole entries while three limits hold: the total stays
        /// within PKG_DATA_MAX_LEN, the packet does not pass logEndAddr, and rd plus the entries
        /// taken has not reached logRdEnd. With 64-byte entries, rd 0 and rdEnd 5 this gives 3
        /// entries (192 bytes), then 2. When rdEnd lies behind rd, the end address stops the packet
        /// first and logNext wraps. The result fits in a byte because it never exceeds 240, and it
        /// is 0 once rd equals rdEnd.
        /// </summary>
        byte logNextDwnLen()
        {
            int dwnLen = 0;
            int entryCount = 0;
            while ((dwnLen + config.logLen) <= PKG_DATA_MAX_LEN && (logDwnAddr + dwnLen + config.logLen) <= logEndAddr && (entryCount + config.logRd) != config.logRdEnd)
            {
                dwnLen += config.logLen;
                entryCount++;
            }
            return (byte)dwnLen;
        }

        
        /// <summary>
        /// Counts how many packets, not entries, a full walk from rd to wr takes, using logFirst
        /// and logNext. It saves all walk fields first and restores them afterwards, so a download
        /// in progress keeps its position. With 32-byte entries, rd 0 and wr 10, the walk makes a
        /// 224-byte packet and then a 96-byte one, so the result is 2. When rd equals wr the result
        /// is 0.
        /// </summary>
        int logCount( int rd, int wr, int startAddress, int endAddress, int entryLen)
        {
            // save log info
            int config_logRd = config.logRd;
            int config_logRdEnd = config.logRdEnd;
            int config_logLen = config.logLen;
            uint saveLogDwnAddr = logDwnAddr;
            byte saveLogDwnLen = logDwnLen;
            uint saveLogStartAddr = logStartAddr;
            uint saveLogEndAddr = logEndAddr;

            // count log info
            int logEntryCount = 0;
            if (logFirst(rd, wr, startAddress, endAddress, entryLen))
            {
                logEntryCount++;
                while (logNext())
                {
                    logEntryCount++;
                }
            }

            // restore log info
            config.logRd = config_logRd;
            config.logRdEnd = config_logRdEnd;
            config.logLen = config_logLen;
            logDwnAddr = saveLogDwnAddr;
            logDwnLen = saveLogDwnLen;
            logStartAddr = saveLogStartAddr;
            logEndAddr = saveLogEndAddr;

            return logEntryCount;
            }

        /// <summary>
        /// Returns the ISO 8601 week-based year and week of date, using now when date is left at
        /// default. In format, argument 0 is 1 January of the week-based year and argument 1 is the
        /// week number. The default format gives a two-digit year followed by a two-digit week, so
        /// week 5 becomes yy05.
        /// </summary>
        public static string weekOfYearISO8601( DateTime date=default, string format="{0:yy}{1:00}")
            {
            if (default(DateTime) == date) date = DateTime.Now;
            GregorianCalendar gc = new GregorianCalendar(GregorianCalendarTypes.Localized);
            int year = date.Year;
            int wk = gc.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

            // GetWeekOfYear with FirstFourDayWeek can report week 53 for late-December days that
            // ISO places in week 1 of the next year. If the day one week later is week 2, this day
            // is treated as week 1.
            if (wk > 52)
                {
                if (gc.GetWeekOfYear(date.AddDays(7), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) == 2)
                    {
                    wk = 1;
                    }
                }
            // Aligns the year with the week: a January day in week 52 or 53 belongs to the
            // previous year, and a December day in week 1 belongs to the next year.
            if (wk >= 52 && date.Month == 1)
                --year;
            if (wk == 1 && date.Month == 12)
                ++year;

            // The default format uses only the year of this date, through {0:yy}.
            DateTime DT = new DateTime(year, 1, 1);
            return string.Format(format, DT, wk);
        }

        /// <summary>
        /// Set only through the task* helpers. taskStart reads taskIsStarted to decide whether the
        /// head of the queue may start.
        /// </summary>
        public bool taskIsStarted  { get; private set; }
        public bool taskIsWaiting { get; private set; }

        public string taskToString() { return string.Format("Task {0}/{1} {2} - ",task,taskStepNo,taskInfo); }

        /// <summary>
        /// Abandons the current task and every queued one and resets the step total. taskInit
        /// leaves the step at DONE, which is returned.
        /// </summary>
        public TaskStep taskStop()
        {
            taskInit();
            taskList.Clear();
            taskStepCount = 0;
            return taskStep;

        }

        /// <summary>
        /// Overwrites all six task state fields at once. With the defaults it clears to no task,
        /// not started, not waiting, step 0, DONE and empty info.
        /// </summary>
        TaskStep taskInit(
            Dcs.Tasks task = Tasks.TASK_NO,
            Boolean taskIsStarted = false,
            Boolean taskIsWaiting = false,
            int taskStepNo = 0,
            TaskStep taskStep = TaskStep.DONE,
            string taskInfo = ""
            )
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
        /// Marks the current task as failed (ERROR_FOUND) while keeping it started. taskInfo is
        /// replaced only when a message is given, so an empty string keeps the previous text. Like
        /// the other helpers it returns the new step, which callers store in taskStep.
        /// </summary>
        TaskStep taskError(
            string taskInfo = "",
            Boolean taskIsStarted = true,
            Boolean taskIsWaiting = false,
            TaskStep taskStep = TaskStep.ERROR_FOUND
            )
        {
            this.taskIsStarted = taskIsStarted;
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
            {
                this.taskInfo = taskInfo;
            }

            return this.taskStep;
        }


        /// <summary>
        /// Sets the step to REQUEST_PREPARED and raises the waiting flag, leaving taskIsStarted as
        /// it is. taskNextStep clears waiting again when it advances.
        /// </summary>
        TaskStep taskSendWait(
            string taskInfo = "",
            Boolean taskIsWaiting = true,
            TaskStep taskStep = TaskStep.REQUEST_PREPARED
            )
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;

            if ("" != taskInfo)
            {
                this.taskInfo = taskInfo;
            }

            return this.taskStep;
        }



        /// <summary>
        /// Works like taskContinue but keeps waiting set. taskInfo has no default here, though an
        /// empty string still keeps the old text.
        /// </summary>
        TaskStep taskWaitMore(
          string taskInfo,
          Boolean taskIsWaiting = true,
          TaskStep taskStep = TaskStep.CONTINUE
          )
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
            {
                this.taskInfo = taskInfo;
            }

            return this.taskStep;
        }

        /// <summary>
        /// Keeps the task running with step CONTINUE and waiting cleared.
        /// </summary>
        TaskStep taskContinue(
            string taskInfo = "",
            Boolean taskIsWaiting = false,
            TaskStep taskStep = TaskStep.CONTINUE
            )
        {
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
            {
                this.taskInfo = taskInfo;
            }

            return this.taskStep;
        }



        /// <summary>
        /// Ends the current task by clearing started and waiting and setting DONE. taskStart takes
        /// the next queued task only while taskIsStarted is false.
        /// </summary>
        TaskStep taskDone(
            string taskInfo,
            Boolean taskIsStarted = false,
            Boolean taskIsWaiting = false,
            TaskStep taskStep = TaskStep.DONE
            )
        {
            this.taskIsStarted = taskIsStarted;
            this.taskIsWaiting = taskIsWaiting;
            this.taskStep = taskStep;
            if ("" != taskInfo)
            {
                this.taskInfo = taskInfo;
            }

            return this.taskStep;
        }

        /// <summary>
        /// Advances the current task by one step: increments taskStepNo, clears waiting, checks or
        /// stores the last response for tasks that read data back, and asks taskNewNextStep for the
        /// next step. A DONE step hands over to taskStart, which begins the next queued task if
        /// there is one. TASK_NO and unknown tasks end in ERROR_FOUND with a message.
        /// </summary>
        public TaskStep taskNextStep()
        {
            taskStepNo++;
            taskIsWaiting = false ;
            switch (task)
            {
                case Tasks.TASK_NO:
                    taskInfo = string.Format(tl8("No Task"));
                    taskStep = TaskStep.ERROR_FOUND;
                    break ;
                case Tasks.TASK_FirmwareWrite:
                    // The block number is big-endian in response bytes 2..3, the data starts at
                    // byte 4, and blocks are 1-based, so block blk is compared with frmwBuff at
                    // (blk-1)*FW_BYTES_PER_BLOCK. Block 0 is not compared. A mismatch returns
                    // ERROR_FOUND at once, without asking for a further step.
                    if(response.cmd == (byte)Command.FW_RD.responseNr && response.error == 0)
                    {
                        int blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                        if (blk != 0)
                        {
                            for (int i = 0; i < Command.FW_BYTES_PER_BLOCK; i++)
                            {
                                if(response.inBuff[4+i] != (frmwBuff[(Command.FW_BYTES_PER_BLOCK * (blk-1)) + i]))
                                {
                                    taskStep = taskError(taskInfo: string.Format(tl8("firmware compare failed in blk{0}"),blk));
                                    return taskStep;
                                }
                            }
                            Array.Copy(response.inBuff,4, frmwBuff, Command.FW_BYTES_PER_BLOCK * (blk-1), Command.FW_BYTES_PER_BLOCK);
                        }
                    }
                    taskStep = taskNewNextStep();
                    if ( taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                case Tasks.TASK_EepAll:
                    if(response.cmd == (byte)Command.EEP_RD.responseNr && response.error == 0)
                    {
                        // Bytes 2..3 hold a start address, which is divided into a page index.
                        // (byte 0 - 2)/32 is used as the page count, so 66 gives 2. Only mode 30
                        // copies the pages into EepAllPg.
                        int page = ((response.inBuff[2] << 8) | response.inBuff[3]) / (int)Command.EEP_BYTES_PER_PAGE ;
                        int count = (response.inBuff[0]-2)/32 ;
                        if(30 == frmwDwnAction)
                        {
                            Array.Copy(response.inBuff, 4, EepAllPg, page * Command.EEP_BYTES_PER_PAGE, count * Command.EEP_BYTES_PER_PAGE);
                        }
                    }
                    taskStep = taskNewNextStep();
                    if ( taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                case Tasks.TASK_FirmwareAll:
                    if (response.cmd == (byte)Command.FW_RD.responseNr && response.error == 0)
                    {
                        // Here blocks index FirmwareAllBlk from 0 (blk*FW_BYTES_PER_BLOCK), unlike
                        // TASK_FirmwareWrite. Mode 10 stores the block, and mode 11 compares it
                        // with the stored copy and calls taskError with the block number on a
                        // mismatch.
                        int blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                        if (10 == frmwDwnAction)
                        {
                            Array.Copy(response.inBuff, 4, FirmwareAllBlk, blk * Command.FW_BYTES_PER_BLOCK, Command.FW_BYTES_PER_BLOCK);
                        }
                        if (11 == frmwDwnAction)
                        {
                            blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                            for (int i = 0; i < Command.FW_BYTES_PER_BLOCK; i++)
                            {
                                if (response.inBuff[4 + i] != FirmwareAllBlk[blk * Command.FW_BYTES_PER_BLOCK + i])
                                {
                                    taskStep = taskError(taskInfo: string.Format(tl8("firmware check compare failed in blk{0}"),blk));
                                    break;
                                }
                            }
                        }
                    }
                    taskStep = taskNewNextStep();
                    if (taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                case Tasks.TASK_TabAll:
                    if (response.cmd == (byte)Command.TAB_RD.responseNr && response.error == 0)
                    {
                        // Only 10 bytes per block are kept. Mode 60 copies them from response byte
                        // 8 into TabAllBlk at (blk-1)*240, and mode 61 compares the same 10 bytes
                        // against that copy.
                        int blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                        if (60 == frmwDwnAction)
                        {
                            Array.Copy(response.inBuff,8, TabAllBlk, (blk-1) * PKG_DATA_MAX_LEN, 10);
                        }
                        if (61 == frmwDwnAction)
                        {
                            blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                            for (int i = 0; i < 10; i++)
                            {
                                if (response.inBuff[8 + i] != TabAllBlk[(blk-1) * PKG_DATA_MAX_LEN + i])
                                {
                                    taskStep = taskError(taskInfo: string.Format(tl8("table check compare failed in blk{0}"), blk));
                                    break;
                                }
                            }
                        }
                    }
                    taskStep = taskNewNextStep();
                    if (taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                case Tasks.TASK_DataAll:
                    if (response.cmd == (byte)Command.DATA_RD.responseNr && response.error == 0)
                    {
                        // Same scheme as TASK_TabAll with modes 70/71, but the 10 bytes start at
                        // response byte 4 and go to DataAllBlk.
                        int blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                        if (70 == frmwDwnAction)
                        {
                            Array.Copy(response.inBuff,4, DataAllBlk, (blk-1)*PKG_DATA_MAX_LEN, 10);
                        }
                        if (71 == frmwDwnAction)
                        {
                            blk = (response.inBuff[2] << 8) | response.inBuff[3] ;
                            for (int i = 0; i < 10; i++)
                            {
                                if (response.inBuff[4 + i] != DataAllBlk[(blk-1) * PKG_DATA_MAX_LEN + i])
                                {
                                    taskStep = taskError(taskInfo: string.Format(tl8("data check compare failed in blk{0}"),blk));
                                    break;
                                }
                            }
                        }
                    }
                    taskStep = taskNewNextStep();
                    if (taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                // These tasks evaluate no response here. They only ask for their next step and
                // hand over to the queue when done.
                case Tasks.TASK_LogErr:
                case Tasks.TASK_LogPih:
                case Tasks.TASK_LogDia:
                case Tasks.TASK_LogIbn:
                    taskStep = taskNewNextStep();
                    if (taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                case Tasks.TASK_Connect:
                case Tasks.TASK_BluetoothAllow:
                case Tasks.TASK_DcsUuidCheck:
                case Tasks.TASK_DevicesCheck:
                case Tasks.TASK_ProductCheck:
                case Tasks.TASK_FirmwareCrc:
                case Tasks.TASK_FirmwareCrcCheck:
                case Tasks.TASK_Bluetooth:
                case Tasks.TASK_TchOn:
                case Tasks.TASK_TchOff:
                case Tasks.TASK_DcsUuidWrite:
                case Tasks.TASK_DcsUuidWriteBtMaster:
                case Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_VALVIMEX_999:
                case Tasks.TASK_DevicesWrite:
                case Tasks.TASK_DevicesWriteBtMaster:
                case Tasks.TASK_ProductWrite:
                case Tasks.TASK_FirmwareClear:
                case Tasks.TASK_EepRestore:
                    taskStep = taskNewNextStep();
                    if (taskStep == TaskStep.DONE)
                    {
                        taskStep = taskStart();
                    }
                    break;
                default:
                    taskInfo = string.Format(tl8("Unknown Task {0}"), task);
                    taskStep = TaskStep.ERROR_FOUND;
                    break;
            }
            return taskStep;
        }


        /// <summary>
        /// Queues task unless it is TASK_NO and adds its expected steps to taskStepCount. Then, if
        /// no task is started, it makes the head of taskList current and prepares its first step.
        /// Called with no arguments it does only the second part, which is how taskNextStep moves
        /// on to the next queued task.
        /// </summary>
        public TaskStep taskStart(
            Tasks task = Tasks.TASK_NO,
            Config config = null
            )
        {
            if (task != Tasks.TASK_NO)
            {
                taskList.Add(task);
                switch (task)
                {
                    case Tasks.TASK_NO:
                        taskStepCount += 0;
                        break;
                    case Tasks.TASK_Connect:
                        taskStepCount+=8 ;
                        break ;
                    case Tasks.TASK_BluetoothAllow:
                        taskStepCount+=3 ;
                        break ;
                    case Tasks.TASK_DcsUuidCheck:
                        taskStepCount+=1 ;
                        break ;
                    case Tasks.TASK_DevicesCheck:
                        taskStepCount+=1 ;
                        break ;
                    case Tasks.TASK_ProductCheck:
                        taskStepCount+=1 ;
                        break ;
                    case Tasks.TASK_FirmwareCrc:
                        taskStepCount += 3;
                        break;
                    case Tasks.TASK_FirmwareCrcCheck:
                        taskStepCount+= 1 ;
                        break ;
                    case Tasks.TASK_Bluetooth:
                        taskStepCount += 10;
                        break;
                    case Tasks.TASK_TchOn:
                        taskStepCount+=3 ;
                        break ;
                    case Tasks.TASK_TchOff:
                        taskStepCount+=3 ;
                        break ;
                    case Tasks.TASK_DcsUuidWrite:
                    case Tasks.TASK_DcsUuidWriteBtMaster:
                    case Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_VALVIMEX_999:
                        taskStepCount+=1 ;
                        break ;
                    case Tasks.TASK_DevicesWrite:
                    case Tasks.TASK_DevicesWriteBtMaster:
                        taskStepCount += 15;
                        break;
                    case Tasks.TASK_ProductWrite:
                        taskStepCount += 2;
                        break;
                    case Tasks.TASK_LogErr:
                        // Log tasks add one step per packet that logCount predicts from the read
                        // and write indices in the instance field this.config. They count only in
                        // log_mode 0 and add 0 otherwise.
                        taskStepCount += this.config != null && 0 == this.config.log_mode ? logCount(this.config.log_errRd, this.config.log_errWr, LOG_ERR_START_ADDRESS, LOG_ERR_END_ADDRESS, 32) : 0;
                        break;
                    case Tasks.TASK_LogPih:
                        taskStepCount += this.config != null && 0 == this.config.log_mode ? logCount(this.config.log_pihRd, this.config.log_pihWr, LOG_PIH_START_ADDRESS, LOG_PIH_END_ADDRESS, Dcs.LOG_PIH_LEN) : 0;
                        break;
                    case Tasks.TASK_LogDia:
                        taskStepCount += this.config != null && 0 == this.config.log_mode ? logCount(this.config.log_diaRd, this.config.log_diaWr, LOG_DIA_START_ADDRESS, LOG_DIA_END_ADDRESS, 64) : 0;
                        break;
                    case Tasks.TASK_LogIbn:
                        // IBN uses the DIA read and write indices with the IBN region and counts
                        // only in log_mode 1.
                        taskStepCount += this.config != null && 1 == this.config.log_mode ? logCount(this.config.log_diaRd, this.config.log_diaWr, LOG_IBN_START_ADDRESS, LOG_IBN_END_ADDRESS, 64) : 0;
                        break;
                    case Tasks.TASK_FirmwareWrite:
                        // Two steps plus two per block: the expression evaluates as 2 +
                        // (2*len)/FW_BYTES_PER_BLOCK, so an image of 10 full blocks adds 22.
                        taskStepCount += 2+2*(int)frmwBuffLen / (int)Command.FW_BYTES_PER_BLOCK;
                        break;
                    case Tasks.TASK_FirmwareClear:
                        taskStepCount += 1;
                        break;
                    case Tasks.TASK_EepAll:
                        taskStepCount += 38 ;
                        break ;
                    case Tasks.TASK_EepRestore:
                        // One step plus one per EEPROM page.
                        taskStepCount += 1 + (int)Command.EEP_PAGES ;
                        break ;
                    case Tasks.TASK_FirmwareAll:
                        taskStepCount += 2497;
                        break;
                    case Tasks.TASK_TabAll:
                        taskStepCount += 1170 ;
                        break ;
                    case Tasks.TASK_DataAll:
                        taskStepCount += 514;
                        break;
                    default:
                        break;
                }
            }
            // Starts a queued task only when none is started. The head becomes current with
            // taskStepNo set to the numeric value of its Tasks member and step CONTINUE.
            // taskNewNextStep prepares its first step before the task is removed from the queue.
            if (taskIsStarted == false && taskList.Count() != 0)
            {
                taskInit(task: (Tasks)taskList[0], taskIsStarted: true, taskStepNo: (int)taskList[0], taskStep: TaskStep.CONTINUE, taskInfo: taskList[0].ToString());
                taskStep = taskNewNextStep();
                taskList.RemoveAt(0);
            }
            return taskStep;
        }

    }
}
