using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Drawing;

namespace tcu_udp
{
  // ------------------------------------------------------------
  // Global Delegates & Event Types
  // ------------------------------------------------------------
  // TCUUpdated and ConsoleWrite are built once: tcu_log.TCUUpdated (006) and altadex.ConsoleWrite, same signatures.
  // public delegate void           TCUUpdated(CTCU tcu);
  /// <summary>
  /// The callback receives a format string with its values and the colour, and returns a string.
  /// </summary>
  // public delegate string ConsoleWrite(string s, object[] values, Color color, bool newLine);

  // -----------------------------------------------------
  // Enum Type
  // -----------------------------------------------------
  // DATABASETYPE is built once, in 009 (MCUService.DATABASETYPE, same values), with DB_Server_Parameter.
  //public enum DATABASETYPE
  //{
  //  MSSQL,
  //  ORACLE,
  //  MYSQL
  //}
}
