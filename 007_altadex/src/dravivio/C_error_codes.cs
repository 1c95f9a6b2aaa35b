/*
 * Maps single-byte error and state codes to symbolic names for display, with "unknown" for any
 * other byte. Each method is a plain switch with no shared state, and the names come back exactly
 * as written, several with trailing spaces.
 */
using System.Windows.Forms;
using System.Resources;

namespace dravivio
{
	public static class C_error_codes
	{
		public static string getErrorString(byte index)
		{
			// One code per name; e.g. 0xC1 gives "ERR_TIMEOUT" followed by spaces, while 0x02 is
			// not an error code and gives "unknown".
			switch (index)
			{
				case 0x01:
					return "ERR_INCONSISTENCE";
				case 0x03:
					return "ERR_INVALID        ";
				case 0xFF:
					return "ERR_DATALEN      ";
				case 0xB0:
					return "ERR_INDEX          ";
				case 0xB7:
					return "ERR_FZ_TYP       ";
				case 0xB8:
					return "ERR_FZ_NO          ";
				case 0xB9:
					return "ERR_TCU_NO        ";
				case 0xC9:
					return "ERR_RES_SEG      ";
				case 0xC8:
					return "ERR_RES_COMM     ";
				case 0xC0:
					return "ERR_EC_COMM      ";
				case 0xC1:
					return "ERR_TIMEOUT      ";
				case 0xC2:
					return "ERR_BUSY               ";
				case 0xC3:
					return "ERR_RESOURCE     ";
				case 0xC4:
					return "ERR_INITIAL          ";
				case 0xC5:
					return "ERR_TIME_SET     ";
				case 0xC6:
					return "ERR_RES_FULL     ";
				case 0xD1:
					return "ERR_POSITION     ";
				case 0xD2:
					return "ERR_POS_OK          ";
				case 0xD4:
					return "ERR_DUPLICATED_NO  ";
				default:
					return "unknown";
			}
		}
		public static string getStateString(byte index)
		{
			// Each case is one bit; a byte with several bits set, e.g. 0x0A, matches no case and
			// gives "unknown", so a combined state is named only one bit at a time.
			switch (index)
			{
				case 0x80:
					return "STATE_MCU      ";
				case 0x02:
					return "STATE_TCP_CYCL ";
				case 0x04:
					return "STATE_TCP_ACYCL";
				case 0x08:
					return "STATE_EC_CYCL  ";
				case 0x10:
					return "STATE_EC_ACYCL ";
				case 0x20:
					return "STATE_FCS      ";
				case 0x40:
					return "STATE_FZ       ";
				default:
					return "unknown";
			}
		}
	}
	}
