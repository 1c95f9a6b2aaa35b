/*
 * Static state shared by the configuration form: a SQL handle, a message list and one acyclic read
 * or write request, described by index, subindex, length and data.
 */
using tcu_log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using SPS_Simu;

namespace tcu_udp
{
    public partial class TCUCfgMain : Form
    {
        static public SQL sql = null;

        public class EcAcyclic
        {
            public bool bWrite;
            /// <summary>
            /// The only constructor overwrites idx, sub and len, so these initial values never
            /// survive construction.
            /// </summary>
            public ushort idx = 0x2001;
            public byte sub = 1;
            public byte[] data;
            public int len = 0x2001;
            /// <summary>
            /// Both flags start false and nothing in this class sets them.
            /// </summary>
            public bool bDone = false;
            public bool bError = false;

            public EcAcyclic(bool bWrite, ushort idx, byte sub, int len, byte[] data)
            {
                this.bWrite = bWrite;
                this.idx = idx;
                this.sub = sub;
                this.data = data;
                this.len = len;
            }
        };

        static List<C_msg> msgs = new List<C_msg>();

        /// <summary>
        /// Starts null and holds a single request at a time.
        /// </summary>
        public static TCUCfgMain.EcAcyclic ecReadWrite = null;
    }
    // C_msg is built once, in tcu_log (006_tculog/src/C_msg.cs), which this program references.

}
