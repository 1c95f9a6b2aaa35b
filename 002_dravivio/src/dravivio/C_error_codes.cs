/*
 * Turns single-byte error, state and log codes into fixed text names, with one static lookup per
 * code family. Each lookup is a switch that returns the name for an exact match and "unknown" for
 * any other byte. The methods share no state and can be called in any order.
 */
using System;

namespace dravivio
{
    /// <summary>
    /// text lookups for error, state and log codes
    /// </summary>
    public static class C_error_codes
    {
        /// <summary>
        /// Accepts any of the 256 byte values, and 19 of them have a name.
        /// </summary>
        public static string getErrorString(Byte index)
        {
            switch (index)
            {
                case (0x01): return "ERR_INCONSISTENCE";
                // Many error and state names keep uneven trailing spaces, so a trimmed name never
                // equals what is returned.
                case (0x03): return "ERR_INVALID        ";
                case (0xFF): return "ERR_DATALEN      ";
                case (0xB0): return "ERR_INDEX          ";
                case (0xB7): return "ERR_FZ_TYP       ";
                case (0xB8): return "ERR_FZ_NO          ";
                case (0xB9): return "ERR_TCU_NO        ";
                // A switch matches by value, so listing 0xC9 and 0xC8 ahead of 0xC0 does not
                // change any result.
                case (0xC9): return "ERR_RES_SEG      ";
                case (0xC8): return "ERR_RES_COMM     ";
                case (0xC0): return "ERR_EC_COMM      ";
                case (0xC1): return "ERR_TIMEOUT      ";
                case (0xC2): return "ERR_BUSY               ";
                case (0xC3): return "ERR_RESOURCE     ";
                case (0xC4): return "ERR_INITIAL          ";
                case (0xC5): return "ERR_TIME_SET     ";
                case (0xC6): return "ERR_RES_FULL     ";
                case (0xD1): return "ERR_POSITION     ";
                case (0xD2): return "ERR_POS_REVERSE  ";
                case (0xD4): return "ERR_DUPLICATED_NO  ";
            }
            // Any byte without a case, such as 0x02 or 0xD3, ends up here.
            return "unknown";
        }

        /// <summary>
        /// Each named state code is one distinct bit from 0x02 to 0x80, and 0x01 has no name.
        /// </summary>
        public static string getStateString(Byte index)
        {
            // Only an exact single-bit value matches, so a combined value such as 0x06 (0x02 and
            // 0x04 together) returns "unknown" rather than two names.
            switch (index)
            {
                case (0x80): return "STATE_MCU      ";
                case (0x02): return "STATE_TCP_CYCL ";
                case (0x04): return "STATE_TCP_ACYCL";
                case (0x08): return "STATE_EC_CYCL  ";
                case (0x10): return "STATE_EC_ACYCL ";
                case (0x20): return "STATE_FCS      ";
                case (0x40): return "STATE_FZ       ";
            }
            return "unknown";
        }

        /// <summary>
        /// Log codes fall into separate numeric blocks (0x01 to 0x0C, 0x10 to 0x13, 0x20 to 0x2F,
        /// 0x30 to 0x35), and values in the gaps between them return "unknown".
        /// </summary>
        public static string getLogString(Byte index)
        {
            switch (index)
            {
                case (0x01): return "LOG_FbSps_StateChanged";
                case (0x02): return "LOG_FbSps_ErrorDetect";
                case (0x03): return "LOG_FbSps_ZyklischSenden";
                case (0x04): return "LOG_FbSps_ZyklischEmpfang";
                case (0x05): return "LOG_FbSps_ZyklischTimeout";
                case (0x06): return "LOG_FbSps_AzyklischSenden";
                case (0x07): return "LOG_FbSps_AzyklischEmpfang";
                case (0x08): return "LOG_FbSps_AzyklischTimeout";
                case (0x09): return "LOG_Fz_SendeStatus";
                case (0x0A): return "LOG_Fz_EmpfangComm";
                case (0x0B): return "LOG_Fz_SendePosition";
                case (0x0C): return "LOG_Fz_SendeFehlerNr";
                // Codes 0x0D to 0x0F have no case, so they return "unknown".
                case (0x10): return "LOG_Kopplung_LocalEingetragen";
                case (0x11): return "LOG_Kopplung_LocalAusgetragen";
                case (0x12): return "LOG_Kopplung_RemoteEingetragen";
                case (0x13): return "LOG_Kopplung_RemoteAusgetragen";
                case (0x20): return "LOG_Fz_ZyklischSenden";
                case (0x21): return "LOG_Fz_ZyklischEmpfang";
                case (0x22): return "LOG_Fz_ZyklischTimeout";
                case (0x23): return "LOG_Fz_AzyklischSenden";
                case (0x24): return "LOG_Fz_AzyklischEmpfang";
                case (0x25): return "LOG_Fz_AzyklischTimeout";
                case (0x28): return "LOG_Fz_PollisteEingetragen";
                case (0x29): return "LOG_Fz_PollisteAusgetragen";
                case (0x2A): return "LOG_Fz_RawPosChanged";
                case (0x2B): return "LOG_Fz_AktPosChanged";
                case (0x2C): return "LOG_Fz_AktSegChanged";
                // 0x26, 0x27 and 0x2D are skipped inside this block and also return "unknown".
                case (0x2E): return "LOG_Fz_ControlModeActive";
                case (0x2F): return "LOG_Fz_ControlModeInactive";
                case (0x30): return "LOG_Modul_Locked";
                case (0x31): return "LOG_Modul_Released";
                case (0x32): return "LOG_Modul_CmdChanged";
                case (0x33): return "LOG_Modul_StateChanged";
                case (0x34): return "LOG_Modul_ControlModeActive";
                case (0x35): return "LOG_Modul_ControlModeInactive";
            }
            // This shared fallback means the caller cannot tell one unmatched code from another by
            // the returned text alone.
            return "unknown";
        }
    }
}
