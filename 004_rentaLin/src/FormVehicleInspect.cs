/*
 * Polls a 2400-byte send buffer read by name through ft.ads, finds the vehicle record whose number
 * matches the text box, and shows its decoded fields. The Designer timer fires every 50 ms, and
 * ton_Tick calls read only while the ADS link reports connected. read keeps the previous position
 * and fourth status byte between calls. It stamps the time when the position first repeats and
 * when bit 0x02 of that byte goes from set to clear.
 */
using System;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    public partial class FormVehicleInspect : Form
    {
        /// <summary>
        /// Supplies the ADS reader and the connection status the timer checks.
        /// </summary>
        private FormTabellen ft;
        public class VehicleRecord
        {
            public ushort no;
            public ushort error;

            public uint position;
            public ushort segment;
            public ushort tcu;
            public short pos2;

            public byte StatusByte1, StatusByte2, StatusByte3, StatusByte4;

            /// <summary>
            /// Two layouts: with bCmd, 6 bytes (number plus four command bytes); otherwise 18 bytes
            /// (number, error, 4-byte position, segment, tcu, signed pos2, four status bytes). The
            /// caller must ensure the chosen length fits in data from pos.
            /// </summary>
            public VehicleRecord(byte[]data, int pos, bool bCmd, bool isLittleEndian)
            {
                var p = pos;
                if (bCmd)
                {
                    no = DataConverter.ToUInt16(data, p, isLittleEndian);
                    p += 2;

                    StatusByte1 = data[p++];
                    StatusByte2 = data[p++];
                    StatusByte3 = data[p++];
                    StatusByte4 = data[p++];

                    return;
                } 
                no = DataConverter.ToUInt16(data, p, isLittleEndian);
                p += 2;
                error = DataConverter.ToUInt16(data, p, isLittleEndian);
                p += 2;
                position = DataConverter.ToUInt32(data, p, isLittleEndian);
                p += 4;
                segment = DataConverter.ToUInt16(data, p, isLittleEndian);
                p += 2;
                tcu = DataConverter.ToUInt16(data, p, isLittleEndian);
                p += 2;
                pos2 = DataConverter.ToInt16(data, p, isLittleEndian);
                p += 2;

                StatusByte1 = data[p++];
                StatusByte2 = data[p++];
                StatusByte3 = data[p++];
                StatusByte4 = data[p++];
            }

            
            /// <summary>
            /// Placeholder indices reorder the arguments: {5} is no and {6} is tcu; error prints as
            /// 4 hex digits, so 26 shows as 001A.
            /// </summary>
            public string toText()
            {
                return string.Format("No.{5}\nError: {0:X4}\nPos.1: {2}\nSeg.:  {1}\nTCU: {6}\nPos2.: {3}\nS.: {4}", error, segment, position, pos2, DataConverter.int2hex(StatusByte1, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte2, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte3, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte4, DataConverter.TABTYP._8, true), no, tcu);
            }

            public string cmdToText()
            {
                return string.Format("No.{0}\nC.: {1}",no, DataConverter.int2hex(StatusByte1, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte2, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte3, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte4, DataConverter.TABTYP._8, true));
            }

            public string statusToText()
            { 
                return string.Format("No.{5}\nError: {0:X4}\nPos.1: {2}\nSeg.:  {1}\nTCU: {6}\nPos2.: {3}\nS.: {4}", error, segment, position, pos2, DataConverter.int2hex(StatusByte1, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte2, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte3, DataConverter.TABTYP._8, true) + ' ' + DataConverter.int2hex(StatusByte4, DataConverter.TABTYP._8, true), no, tcu);
            }
        }

      
        int posFirstVeh = -1;
        public FormVehicleInspect(FormTabellen ft, S_params pars)
        {
            InitializeComponent();

            this.ft = ft;

        
            // Byte offset of the first record in the buffer; for tcu_min 1 and tcu_max 10 it is
            // 10*2+4+16 = 40.
            posFirstVeh = (pars.tcu_max - pars.tcu_min + 1) * 2 + 4 + 16;
         
        }

        private void vehTextOut(VehicleRecord v)
        {
        }
       

        /// <summary>
        /// While negative, the short-circuit in read skips decoding at pos and scans the whole
        /// list.
        /// </summary>
        int pos = -1;
        byte[] data = new byte[1200*2];
        /// <summary>
        /// Starts with bit 0x02 set, so a first found record with that bit clear is already
        /// reported as deleted.
        /// </summary>
        byte lastD = 2;
        private void read()
        {
            data = ft.ads.getBytes("TCP_PN.pn_devices[1].buffer_snd", 2400, 0);

            VehicleRecord veh = null;
            UInt16 no = DataConverter.parse2ushort(num_veh.Text);
            // The assignment inside the condition keeps the decoded record when its number
            // matches; otherwise the list scan runs.
            if(pos < 0 || (veh = new VehicleRecord(data, pos, false, true)).no != no)
            {
                // Drops the non-matching record so an unsuccessful scan leaves veh null.
                veh = null;
                // The step of 18 is the size of a full status record (2+2+4+2+2+2+4). Each record
                // is read with that status layout, as the send buffer holds status records.
                for (int i = posFirstVeh; i + 18 <= data.Length; i += 18)
                {
                    var vehAct = new VehicleRecord(data, i, false, true);
                    if (vehAct.no == no)
                    {
                        veh = vehAct;
                        break;
                    }
                }
            }

            if(veh != null)
            {
                lbl_veh.Text = veh.toText();

                // Fires only on the first repeat: positions 100, 120, 120, 120 stamp on the third
                // read, not the fourth, because by then beforeLastPos also equals 120.
                if(lastPos == veh.position && beforeLastPos != lastPos)
                {
                    lbl_pos_not_changed.Text = String.Format("Position halted: {0}mm at {1}", veh.position, DateTime.Now.ToString("HH:mm:ss.fff"));
                }
                // Falling-edge test: lastD had bit 0x02, the new byte lacks it.
                if( ((lastD & 2) > 0) && ((veh.StatusByte4 & 2) == 0))
                {
                    lbl_d_changed.Text = String.Format("D 0x02 deleted: {0}", DateTime.Now.ToString("HH:mm:ss.fff"));
                }
                lastD = veh.StatusByte4;

                beforeLastPos = lastPos;
                lastPos = veh.position;
                
            } else
            {
                // Clearing history when the vehicle is absent means a later find compares against
                // zeros.
                lastPos = 0;
                beforeLastPos = 0;
                lastD = 0;
            }

            // Shows how many reads have run in the title bar.
            Text = "Counter: + " + counter++;
        }

        int counter = 0;
        uint lastPos = 0;
        uint beforeLastPos = 0;
        /// <summary>
        /// Stopping the timer keeps ticks from overlapping a slow read; when not connected it
        /// returns with the timer still stopped.
        /// </summary>
        private void ton_Tick(object sender, EventArgs e)
        {
            ton.Stop();
            if(ft.adsStatus != FormTabellen.ADS_CONNECTED)
            {
                return;
            }

            read();            

            ton.Start();
        }
    }
}
