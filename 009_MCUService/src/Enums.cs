using System.Drawing;

namespace MCUService
{
    /// <summary>
    /// Callback for formatted console output with a colour and optional line break.
    /// </summary>
    public delegate string ConsoleWrite(string s, object[] values, System.Drawing.Color color, bool newLine = true);
    #region UDP-Kommanndos
    /// <summary>
    /// UDP-COmmands
    /// </summary>
    //vom Service an RECEIVE direkt ohne Bild
    public enum UDP_FUNCTION : int
    {
        /// <summary>
        /// Values travel as the function code in UDP messages, so they must not be renumbered.
        /// </summary>
        FUNCTION_PARAMS_ACK = 0x11,
        FUNCTION_PARAMS_NACK = 0x12,
        FUNCTION_PARAMS_REQ = 0x10,

        //vom System an empfangenden Service
        FUNCTION_CPY_DATA = 0x50,
        FUNCTION_DATA_BLOCK1 = 0x51, // block 1 ist fertig
        FUNCTION_DATA_BLOCK2 = 0x52, // block 2 ist fertig
        FUNCTION_DATA_BLOCK1_NOT_READY = 0x53, // block 1 ist nicht fertig
        FUNCTION_DATA_BLOCK2_NOT_READY = 0x54, // block 2 ist nicht fertig
        /// <summary>
        /// Sent back when a received function code is not one of these values.
        /// </summary>
        UNKNOW_FUNCTION = 0x56,
        //Statusfunktionen
        FUNCTION_PING = 0x60,
        FUNCTION_PONG = 0x61,

    }
    #endregion
    //bei Geräteanbindung mit seriellem Port
    public enum DEVICETYPE
    {
        MCU,
        DKZ
    }
    //bei SQL-Datenbank
    public enum DATABASETYPE
    {
        MSSQL,
        ORACLE,
        MYSQL
    }

    #region Enums f. Netzlaufwerk verbinden


    public enum ResourceScope : int
    {
        /// <summary>
        /// Explicit numbering starts at 1; the following members continue 2, 3, 4, 5.
        /// </summary>
        Connected = 1, GlobalNetwork, Remembered, Recent, Context
    };
    public enum ResourceType : int
    {
        /// <summary>
        /// Values are fixed and not consecutive; keep them as written when passing them on.
        /// </summary>
        Any = 0, Disk = 1, Print = 2, Reserved = 8
    }
    public enum ResourceDisplaytype : int
    {
        Generic = 0x0, Domain = 0x01, Server = 0x02, Share = 0x03, File = 0x04, Group = 0x05,
        Network = 0x06, Root = 0x07, Shareadmin = 0x08, Directory = 0x09, Tree = 0x0a,
        Ndscontainer = 0x0b
    }
    #endregion
}

