using System;

namespace fb_configurator
{
    public partial class Dcs
    {
        /*
         * FB DCS communication command description.
         * This class defines individual commands that can be send and received from DCS. 
         */
        public partial class Command
        {
            /// <summary>
            /// Describes one command argument; min and max give its allowed range and type its CLR
            /// type, name is only a label.
            /// </summary>
            public class Par
            {
                public string name; /* Optional, can be used by request */
                public Type type;
                public long min;
                public long max;
            }

            private class UInt24
            {
            }

            /// <summary>
            /// Builds or validates the outgoing request from the caller's arguments; buff is by ref
            /// so the checker may replace it with a resized array.
            /// </summary>
            public delegate Error RequestChecker(ref byte[] buff, object[] args);
            /// <summary>
            /// Validates a received frame against the request that produced it and returns OK or
            /// the first failing Error.
            /// </summary>
            public delegate Error ResponseChecker(byte[] inBuff, byte[] outBuff);
        }

        /* 
         * Generic error codes.
         */
        public enum Error
        {
            /// <summary>
            /// Zero is success and every failure is negative, so callers can test for a result
            /// below zero.
            /// </summary>
            OK = 0,
            NONE = OK,
            RESPONSE_EMPTY = -2,
            RESPONSE_NOFRAME = -3,
            RESPONSE_EXCEEDS_BUFFER = -4,
            RESPONSE_NAK = -11,
            RESPONSE_INCOMPLETE = -12,
            RESPONSE_TOOSHORT = -13,
            RESPONSE_BADLEN = -14,
            RESPONSE_CHKSUM = -15,
            RESPONSE_OVERRUN = -18,
            RESPONSE_TIMEOUT = -19,
            RESPONSE_TOO_SHORT = -20,
            RESPONSE_TOO_LONG = -21,
            RESPONSE_WRONG_DATA = -22,
            RESPONSE_WRONG_ERR = -23,
            RESPONSE_WRONG_STAT = -24,
            UNEXPECTED_CMD = -31,
            UNEXPECTED_DATA_HEADER = -32,
            UNEXPECTED_DATA_LEN = -33,
            UNEXPECTED_DATA = -34,
            CHECK_ERR = -41,
            CHECK_STATUS = -42,
            /// <summary>
            /// Argument errors start at -100; REQUEST_ARG1..ARG8 name the failing argument by
            /// position, REQUEST_ARG covers any other one.
            /// </summary>
            REQUEST_ARG_COUNT = -100,
            REQUEST_ARG1 = -101,
            REQUEST_ARG2 = -102,
            REQUEST_ARG3 = -103,
            REQUEST_ARG4 = -104,
            REQUEST_ARG5 = -105,
            REQUEST_ARG6 = -106,
            REQUEST_ARG7 = -107,
            REQUEST_ARG8 = -108,
            REQUEST_ARG  = -109,
            REQUEST_TOO_SHORT = -121,
            REQUEST_TOO_LONG = -122,
            REQUEST_EXCEEDS_BUFER = -123,
        }

        public enum TaskStep
        {
            /*
             * Confirm current task.
             */
            DONE,
            /* 
             * Error found. Task done, return to idle state. 
             * Device state has been changed. 
             * In not done, answer will be REQUEST_PREPARED. 
             */
            ERROR_FOUND,
            /* 
             * Task ongoing.
             * Device state has not changed. 
             * Prepare new data in send buffer for next device request. 
             */
            REQUEST_PREPARED,
            /* 
             * Configuration changed, but no request to device.
             * ex. Inside uuid change.
             * Server changed some parameters when server is processing data from device.
             * Now, server should send changes to device (configuration) and request again 
             * to ask for more. 
             */
            CONFIG_CHANGED, 
            /// <summary>
            /// These follow the documented steps, so the enum's implicit values shift if a member
            /// is inserted above them.
            /// </summary>
            LOG_CHANGED,
            LOG_CHANGED_AND_REQUEST_PREPARED,
            CONTINUE,
            BEGIN,
            TS0_BEGIN = BEGIN
        }

        public enum Tasks
        {
            /// <summary>
            /// Task codes are grouped by thousands: 1000s commands and queries, 11000s logs, 20000s
            /// rewrites, 50000+ whole updates.
            /// </summary>
            TASK_NO = 0,
            /* --- Commands + Query --- */
            TASK_Connect = 1000,
            TASK_BluetoothAllow = 1020,
            TASK_DcsUuidCheck = 1050,
            TASK_DevicesCheck = 1060, 
            TASK_ProductCheck = 1070,
            TASK_FirmwareCrc = 1100, 
            TASK_FirmwareCrcCheck = 1150,
            TASK_Bluetooth = 1200, 
            TASK_TchOn = 1250, 
            TASK_TchOff = 1260,
            TASK_DcsUuidWrite = 1400, 
            TASK_DcsUuidWriteBtMaster = 1450, 
            TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_VALVIMEX_999 = 1460, 
            TASK_DevicesWrite = 1500, 
            TASK_DevicesWriteBtMaster = 1550, 
            TASK_ProductWrite = 1600,
            /* --- Logs --- */
            TASK_LogErr = 11000,
            TASK_LogPih = 12000,
            TASK_LogDia = 13000,
            TASK_LogIbn = 14000, 
            /* --- Rewrites --- */
            TASK_FirmwareWrite = 20000, 
            TASK_FirmwareClear = 25000, 
            TASK_EepAll = 30000, 
            TASK_EepRestore = 35000,
            /* --- Whole firmware update --- */
            TASK_FirmwareAll = 50000,
            TASK_TabAll = 60000,
            /* --- CLI data update ---*/
            TASK_DataAll = 70000, 
        }
    }
}
