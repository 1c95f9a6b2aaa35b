global using UserDataSet = rentaLin.DS;            // the user/rights tables are the project's DS
global using AdsConnection = altadex.C_ads;        // the ADS link of 007
global using DataConverter = dravivio.DRAVIVIO;    // the conversions of 002
using System.Drawing;

namespace rentaLin
{
    /// <summary>Writes a CLang message (key + values) to the log of the main window.</summary>
    public delegate string ConsoleWrite(string s, object[] values, Color color, bool logwrite, bool wait);

    /// <summary>Closes (true) or opens again (false) the SPS simulator window.</summary>
    public delegate void ShowHideSPS(bool close);

    /// <summary>What a mouse action on a map segment does.</summary>
    public enum SEGSTATE { bIsNone, bIsMoving, bIsMovingStart, bIsMovingP1, bIsMovingP2, bIsMovingEnd, bIsMovingInfo, bShowFz }

    /// <summary>Commands written to GVL.setStatus (values as mcu_download writes them).</summary>
    public static class CACMD
    {
        public const ushort mcu_restart = 0x4B00;      // restart with 5 s timeout
        public const ushort write_tabs1_32 = 0x4300;   // store the downloaded data
    }

    public static class fdefs
    {
        public enum USR_CMD2 : ushort { DOWNLOAD_DATA = CACMD.write_tabs1_32 }
    }
}
