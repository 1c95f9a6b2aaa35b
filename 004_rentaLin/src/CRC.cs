/*
 * Computes 16-bit checksums for protection-table data and stores them as hex strings in the
 * tables_crc table of a DS dataset. The constructor taking TabParams binds an instance to one
 * table through a row filter, and its methods then compute that table's CRC, fold the CRCs of
 * related rows into an SCRC, or compare crc_pc with crc_tcu. The constructor taking S_params does
 * all its work at once: it ensures the project row exists, hashes the project parameters and
 * updates that row's crc_pc and scrc_pc. Checksum columns are assigned only when the new hex
 * string differs from the stored one.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using dravivio;

namespace rentaLin
{
    public class CRC
    {
        TabParams myTabParams;
        /// <summary>
        /// Row filter for this instance's table, used by compareCRC and calcTableCRC.
        /// </summary>
        string selectStr;
        ConsoleWrite consoleWrite;

        public CRC(TabParams pars_tab, ConsoleWrite _consoleWrite)
        {
            consoleWrite = _consoleWrite;

            myTabParams = pars_tab;
            // For example, act_tcu 3, fzType 1 and tabIndex 5 give "tcu_no = 3 AND fz_type = 1 AND
            // tabIndex = 5".
            selectStr = "tcu_no = " + pars_tab.act_tcu.ToString() + " AND fz_type = " + pars_tab.fzType.ToString() + " AND tabIndex = " + pars_tab.tabIndex.ToString();
   	    }

        /// <summary>
        /// Berechnung und Aktualisierung der CRC in tables_crc
        /// </summary>
        public CRC(S_params pars, DS dS)
        {
            // The project row is the one whose three keys are all 0.
            string selStr = "tabIndex = 0 and fz_type = 0 and tcu_no = 0"; // Project;
            
		        DS.tables_crcRow dr;
		        DS.tables_crcRow[] drArr = (DS.tables_crcRow[])dS.tables_crc.Select(selStr, "id");
		        // If the project row is missing, it is created with "0xFFFF" placeholder checksums
		        // and texts from CLang, then selected again so that drArr[0] refers to it.
		        if (drArr.Length == 0)
		        {    
			        dr = (DS.tables_crcRow)dS.tables_crc.NewRow();     // Neuen Datensatz anlegen
			        dr.id = 0;
			        dr.tabIndex = 0;
			        dr["name"] = CLang.getMsgStrings("msg_0053");
			        dr["mode"] = "";
			        dr["crc_pc"] = "0xFFFF";
			        dr["scrc_pc"] = "0xFFFF";
			        dr["crc_mcu"] = "0xFFFF";
			        dr["scrc_mcu"] = "0xFFFF";
			        dr["crc_tcu"] = CLang.getMsgStrings("msg_0054");
			        dr["scrc_tcu"] = "";
			        dr["tcu_no"] = 0;
			        dr["fz_type"] = 0;
			        dS.tables_crc.Rows.Add(dr);		// Datensatz in Tabelle schreiben
			        drArr = (DS.tables_crcRow[])dS.tables_crc.Select(selStr, "id");	// Tabelle nach neuem Datensatz durchsuchen
		        }
		        dr = drArr[0];

                // Parameter-Checksumme berechnen
                Byte[] barray = Enumerable.Repeat((Byte)0x00, 40 + 18 * 3 + 16 * 2 + 16 + 2 + 4).ToArray();
                // Hier alle relevanten Parameter in den Feldern bar[] eintragen
                int ptr = 0;
                // The project name comes first, converted to exactly textlen bytes; ptr tracks the
                // write position for the fields that follow.
                System.Array.Copy(DRAVIVIO.arrayFromStr(pars.prj_name, pars.textlen), 0, barray, 0, pars.textlen);
                ptr += pars.textlen;
                barray[ptr++] = pars.tcu_min;
                barray[ptr++] = pars.tcu_max;
                foreach (S_sps sps_unit in pars.spsn)
                {
                    if (sps_unit.enabled)
                    {
                        // A disabled unit leaves its 16 IP bytes at zero, but ptr still advances,
                        // so the later fields keep their offsets.
                        System.Array.Copy(DRAVIVIO.arrayFromStr(sps_unit.ip, 16), 0, barray, ptr, 16);
                    }
                    ptr += 16;
                }
                foreach (S_sps sps_unit in pars.spsn)
                {
                    // The cyclic ports of all units follow the IP block, 2 bytes each.
                    System.Array.Copy(DRAVIVIO.GetBytes(sps_unit.port_cycl, true), 0, barray, ptr, 2);
                    ptr += 2;
                }
                foreach (S_sps sps_unit in pars.spsn)
                {
                    System.Array.Copy(DRAVIVIO.GetBytes(sps_unit.port_acycl, true), 0, barray, ptr, 2);
                    ptr += 2;
                }
                foreach (S_sps sps_unit in pars.spsn)
                {
                    // One byte per unit, 1 if blocked and 0 otherwise.
                    barray[ptr++] = (Byte)((sps_unit.block == true) ? 1 : 0);
                }
                barray[ptr++] = pars.endian_sps;
                // The branch flag adds 128 to the search depth, so a depth of 5 with the flag set
                // is stored as 133.
                barray[ptr++] = (Byte)(pars.max_search_depth + (pars.search_depth_for_branch ? 128 : 0));
                Array.Copy(DRAVIVIO.GetBytes(pars.coupling_tolerance, true), 0, barray, ptr, 2);
                ptr += 2;
                // ptr is not advanced after this last field, and any remaining bytes of the buffer
                // stay zero.
                Array.Copy(DRAVIVIO.GetBytes(pars.max_search_distance, true), 0, barray, ptr, 2);

                // Berechnung der Parameter-CRC
                string crc = DRAVIVIO.int2hex(DRAVIVIO.calcArrayCRC(barray), DRAVIVIO.TABTYP.UINT16, true);
                if (dr.crc_pc != crc)
                {
                    dr.crc_pc = crc;
                }

                // Berechnung der Schutztabellen-SCRC
                UInt16 scrc = DRAVIVIO.INITFCS;
                // The SCRC folds the scrc_pc of every tabIndex-0 row in the TCU range, ordered by
                // tcu_no so the result does not depend on row order. If tcu_min is 0, the project
                // row itself is included.
                drArr = (DS.tables_crcRow[])dS.tables_crc.Select("tabIndex = 0 and  tcu_no >= " + pars.tcu_min.ToString() + " and tcu_no <= " + pars.tcu_max.ToString(), "tcu_no");
                foreach (DS.tables_crcRow drtmp in drArr)
                {
                    // Each stored hex string is parsed back to a number and folded into the
                    // running value that starts at INITFCS.
                    scrc = DRAVIVIO.CalcSFcs(scrc, (UInt16)DRAVIVIO.str2long(drtmp.scrc_pc, DRAVIVIO.TABTYP.UINT16));
                }
                if (dr.scrc_pc != DRAVIVIO.int2hex(scrc, DRAVIVIO.TABTYP.UINT16, true))
                {
                    dr.scrc_pc = DRAVIVIO.int2hex(scrc, DRAVIVIO.TABTYP.UINT16, true);
                }
        }

        /// <summary>
        /// Vergleicht crc_pc der Schutztabelle mit crc_tcu in der Umrichterliste.
        /// true wenn identisch sonst false; 
        /// </summary>
        public bool compareCRC()
        {
             // If no row matches the filter, the method reports a mismatch.
             DS.tables_crcRow[] tc = (DS.tables_crcRow[])myTabParams.dS.tables_crc.Select(selectStr);
             if (tc.Length == 0)
             {
                return false;
             }
             else
             {
                 return tc[0].crc_pc == tc[0].crc_tcu;
             }
        }

        /// <summary>
        /// funktion berechnet die SCRC des Datensatzes der Schutztabelle
        /// funktion berechnet NUR den scrc_pc für jedes Datenblatt (tabIndex), nicht tcu_no, nicht gesamt SCRC
        /// </summary>
        public void calcTableSCRC()
        {
		        // Tables above 28 are selected by vehicle type up to max_type, and the others by
		        // the TCU range. For example, tabIndex 30 with max_type 4 gives "tabIndex = 30 and
		        // fz_type <= 4".
		        string cmdStr = "tabIndex = "+ myTabParams.tabIndex.ToString();        

                if (myTabParams.tabIndex > 28)  // project
                {
                    cmdStr += " and fz_type <= " + myTabParams.gl_params.max_type.ToString();
                }
                else
                {
                    cmdStr += " and tcu_no >= " + myTabParams.gl_params.tcu_min.ToString() + " and tcu_no <= " + myTabParams.gl_params.tcu_max.ToString();
                }

                // For an inactive table, every matching row is reset to the "0xFFFF" placeholder
                // and no SCRC is computed.
                if (!myTabParams.active)
                {
                    DS.tables_crcRow[] dr = (DS.tables_crcRow[])myTabParams.dS.tables_crc.Select(cmdStr);

                    foreach (DS.tables_crcRow testRow in dr)
                    {
                        if (testRow.scrc_pc != "0xFFFF")
                        {
                            testRow.scrc_pc = "0xFFFF";                 
                        }
                    }
                    return;
                }

                // Rows are ordered by id so that the folding sequence stays fixed.
                DS.tables_crcRow[] tabCrc = (DS.tables_crcRow[])myTabParams.dS.tables_crc.Select(cmdStr, "id");
                UInt16 scrc = DRAVIVIO.INITFCS;
            
                foreach (DS.tables_crcRow tmpRow in tabCrc)
                {
                        // The SCRC combines the crc_pc values of all rows in the set, not their
                        // scrc_pc.
                        scrc = DRAVIVIO.CalcSFcs(scrc, (UInt16)DRAVIVIO.str2long(tmpRow.crc_pc, DRAVIVIO.TABTYP.UINT16));
                }

                // Every row in the set receives the same combined SCRC.
                foreach (DS.tables_crcRow tmpRow in tabCrc)
                {
                    if (tmpRow.scrc_pc != DRAVIVIO.int2hex(scrc, DRAVIVIO.TABTYP.UINT16, true))
                    {
                        tmpRow.scrc_pc = DRAVIVIO.int2hex(scrc, DRAVIVIO.TABTYP.UINT16, true);             
                    }
                }
        }
    
        /// <summary>
        /// Berechnung von tables_crc.crc_pc (abhängig von der Tabellennr. also von myTabParams.tabIndex)
        /// </summary>
        public void calcTableCRC()
        {
		    DS.tables_crcRow[] dr = (DS.tables_crcRow[])myTabParams.dS.tables_crc.Select(selectStr);
		    // Without a matching row there is nowhere to store the result, so the method returns.
		    if (dr.Length == 0)
		        {
		            return;
		        }
        	
            UInt16 crc = DRAVIVIO.INITFCS;

            // The table's content comes from MySimpleTableData, and each byte of dataArray is
            // folded into the CRC, starting from INITFCS.
            MySimpleTableData mySD = new MySimpleTableData(myTabParams, consoleWrite);
            foreach (byte dat in mySD.dataArray)
            {
                crc = DRAVIVIO.CalcFcs(crc, dat, false);
            }


            if (dr[0].crc_pc.ToString() != DRAVIVIO.int2hex(crc, DRAVIVIO.TABTYP.UINT16, true))
            {
                dr[0].crc_pc = DRAVIVIO.int2hex(crc, DRAVIVIO.TABTYP.UINT16, true);
            }
        }



    }
}
