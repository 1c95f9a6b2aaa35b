/*
 * Wraps one controller connection: it opens an acyclic TCP link to the device row's address,
 * mirrors the link state into the row's online flag, and turns each received data block into a
 * queued INSERT on the shared SQL object. After dispose, the link is closed and pars.mcuRow is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Sql;
using Newtonsoft.Json;

namespace MCUService
{
    public class C_mcu
    {
        #region pars
        public class CParams
        {
            public DSet.devicesRow mcuRow;
            public UInt16 dstPort = 2506;

            /// <summary>
            /// The constructor argument always overwrites the field's default port.
            /// </summary>
            public CParams(DSet.devicesRow mcuRow, UInt16 dstPort)
            {
                this.dstPort = dstPort;
                this.mcuRow = mcuRow;
            }
        }
        public CParams pars;
        public TCP_acyclic acyclic;
        public bool sending = false;
        private List<C_msg> msgs = null;
        public bool closing = false;
        private SQL sql;
        private bool bBvError = false;
        #endregion
        #region init
        public C_mcu(CParams pars, SQL sql, List<C_msg> msgs, DSet ds)
        {
            this.sql = sql;
            this.msgs = msgs;
            this.pars = pars;
            // The row is marked offline before connecting and then set from the new link's
            // connected state, so a failed connection leaves it false.
            pars.mcuRow.online = false;

            acyclic = new TCP_acyclic(pars.mcuRow.ip, pars.dstPort, msgs);
            acyclic.DataRcvd += new TCP_acyclic.DataRcvdEventHandler(dataReceived);
            pars.mcuRow.online = acyclic.connected;
           
        }
        public void dispose()
        {
            sending = false;
            closing = true;
            if (acyclic != null) acyclic.close();
            pars.mcuRow = null;
        }
        #endregion

        #region communication
        private void dataReceived(C_acyclic_data hdr)
        {
            // Header numbers are formatted into the SQL text. The data bytes and the time go in
            // through @binary0 and @binary1, which match the object array below by position.
            string iSQL = "INSERT into PreMain ( McuKey, TcuNo, VehNo, SegID, data, TimeDate) " + String.Format(
                "VALUES ( {0}, {1}, {2}, {3}, @binary0, @binary1)",
                hdr.mcu_id, hdr.tcu_no, hdr.fz_no, hdr.seg_id);
            lock (sql.todoInserts)
            {
                while (sql.todoInserts.Count > 49) sql.todoInserts.RemoveAt(0);
                string memo = "";
                Console.WriteLine(iSQL + Environment.NewLine + memo);
                sql.todoInserts.Add(new KeyValuePair<string, Object[]>(iSQL, new Object[] { hdr.data, hdr.time}));
           }
            
        }
        #endregion
    }
}
