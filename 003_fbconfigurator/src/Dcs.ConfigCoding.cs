/*
 * Turns the device's binary responses into the editable fields of a configuration and turns edited
 * fields back into the page and block buffers that get written. `decodeConfig` reads EEPROM reads,
 * log memory reads, firmware block reads and state responses into the fields. Each of the three
 * public `encodeConfig...` methods sends the fields it does not change back through the private
 * `encodeConfig` unchanged, then records the normalized result in the `wanted...` fields.
 * `encodeConfig` checks each value, pads it, fills the buffers and returns a bitmask of every
 * field that failed.
 */
using System;
using utility;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;
using NLS = System.Resources.NeutralResourcesLanguageAttribute;
using Ionic.Zip;


namespace fb_configurator
{
#region Dcs communication control

	public partial class Dcs {
		#region incoming and outgoing Dcs communication
		public class Nrs {
			public byte nr;
			public string s;
		}

		public partial class Config {
			/// <summary>
			/// Per-page buffers that `encodeConfig` zeroes and refills. `eePg0` holds EEPROM bytes
			/// 0..31 (vehicle number, UUID parts, `dcsTchConfig`, `dcsReserved20`), `eePg1` the
			/// product name, and `eePg2` the article, board and serial numbers, production date and
			/// firmware version.
			/// </summary>
			public byte[] eePg0 = new byte[Command.EEP_BYTES_PER_PAGE];
			public byte[] eePg1 = new byte[Command.EEP_BYTES_PER_PAGE];
			public byte[] eePg2 = new byte[Command.EEP_BYTES_PER_PAGE];
			/// <summary>
			/// Buffer the size of the whole EEPROM; `encodeConfig` writes the mobile UUID slots
			/// into it at their absolute addresses, from 96 onward.
			/// </summary>
			public byte[] eePg = new byte[Command.EEP_PAGES * Command.EEP_BYTES_PER_PAGE];
			public byte[] eepBackup = new byte[Command.EEP_PAGES * Command.EEP_BYTES_PER_PAGE];
			public byte[] fwBlk0 = new byte[Command.FW_BYTES_PER_BLOCK];
			public string uuid_base = "                    ";
			public string uuid_dcs = "   ";
			public byte[] uuid_fzgByte = new byte[3];
			public string uuid_fzg = "000";
			/// <summary>
			/// Thirty mobile device slots, each 16 bytes in EEPROM: a 0x0F 0x09 marker plus 14
			/// ISO-8859-1 characters. A slot that is not all zeros but has no marker is shown as
			/// "&lt;bytes&gt; : " followed by hex.
			/// </summary>
			public string[] uuid_mobil = new string[30];
			public string dcsProduktname = "                ";
			public string dcsProduktionsdatum = "    ";
			/// <summary>
			/// `APPLICATION`, `COMMERCE` and `OPERATION` share the value of `DCS`, so they compare
			/// equal to it; `decodeConfig` only ever assigns `DCS`, `CHECK`, `UNKNOWN` or
			/// `DISCONNECTED`.
			/// </summary>
			public enum DcsFirmwareType {
				DISCONNECTED	= -2,
				UNKNOWN			= -1,
				DCS				=  0,
				CHECK			=  2,
				APPLICATION		= DCS,
				COMMERCE		= DCS,
				OPERATION		= DCS,
				BLUETOOTH		=  1,
			}
			/// <summary>
			/// Stays `DISCONNECTED` until a `STATE_WR` response has been decoded.
			/// </summary>
			public DcsFirmwareType dcsFirmwareType = DcsFirmwareType.DISCONNECTED;

			public string dcsFirmwareversion = "        ";
			public string dcsFirmwaredatum = "        ";
			public string dcsFahrzeugsoftwaredatum = "                    ";
			public string dcsFahrzeugsoftwareversion = "        ";

			public string bt_version = "...";
			public string bt_typ = "...";
			public string bt_stack = "...";
			public string bt_uart = "...";

			/// <summary>
			/// Log state filled by the `LOG_MEM_RD` branch: decoded entries as text, the correction
			/// note from the header check, and `logLen`, the byte size of one entry used to step
			/// through a response.
			/// </summary>
			public List<string> logMessage = new List<string>();
			public string logErrorMessage = "";
			public string logArea = "";
			public int logLen = 1;

			/// <summary>
			/// Folds the fields into one int: each step shifts the accumulator left by one bit and
			/// xors in the next field's hash, so the order of the steps affects the result.
			/// </summary>
			public override int GetHashCode() {
				int i = 0;
				i <<= 1; i ^= validConnect.GetHashCode();
				i <<= 1; i ^= validFirmwareCrc.GetHashCode();
				i <<= 1; i ^= validBt.GetHashCode();
				i <<= 1; i ^= validEep.GetHashCode();
				i <<= 1; i ^= backingupEep.GetHashCode();
				i <<= 1; i ^= restoringEep.GetHashCode();
				i <<= 1; i ^= eePg0.GetHashCode();
				i <<= 1; i ^= eePg1.GetHashCode();
				i <<= 1; i ^= eePg2.GetHashCode();
				i <<= 1; i ^= eePg.GetHashCode();
				i <<= 1; i ^= eepBackup.GetHashCode();
				i <<= 1; i ^= fwBlk0.GetHashCode();
				i <<= 1; i ^= dcsFahrzeugnummer.GetHashCode();
				i <<= 1; i ^= uuid_base.GetHashCode();
				i <<= 1; i ^= uuid_dcs.GetHashCode();
				i <<= 1; i ^= uuid_fzgByte.GetHashCode();
				i <<= 1; i ^= uuid_fzg.GetHashCode();
				i <<= 1; i ^= uuid_mobil.GetHashCode();
				i <<= 1; i ^= dcsTchConfig.GetHashCode();
				i <<= 1; i ^= dcsReserved20.GetHashCode();
				i <<= 1; i ^= dcsProduktname.GetHashCode();
				i <<= 1; i ^= dcsArtikelnummer.GetHashCode();
				i <<= 1; i ^= dcsLeiterplattenArtikelnummer.GetHashCode();
				i <<= 1; i ^= dcsSeriennummer.GetHashCode();
				i <<= 1; i ^= dcsProduktionsdatum.GetHashCode();
				i <<= 1; i ^= dcsProduktionsdatumAutoSend.GetHashCode();
				i <<= 1; i ^= dcsFirmwareType.GetHashCode();
				i <<= 1; i ^= dcsFirmwareversion.GetHashCode();
				i <<= 1; i ^= dcsFirmwaredatum.GetHashCode();
				i <<= 1; i ^= dcsFirmwareChksum.GetHashCode();
				i <<= 1; i ^= dcsFirmwareBtMode.GetHashCode();
				i <<= 1; i ^= dcsFirmwareBtState.GetHashCode();
				i <<= 1; i ^= dcsFahrzeugsoftwaredatum.GetHashCode();
				i <<= 1; i ^= dcsFahrzeugsoftwareversion.GetHashCode();
				i <<= 1; i ^= dcsFahrzeugsoftwareChksumSaved.GetHashCode();
				i <<= 1; i ^= dcsFahrzeugsoftwareChksum.GetHashCode();
				i <<= 1; i ^= bt_version.GetHashCode();
				i <<= 1; i ^= bt_typ.GetHashCode();
				i <<= 1; i ^= bt_stack.GetHashCode();
				i <<= 1; i ^= bt_uart.GetHashCode();
				i <<= 1; i ^= logErrorMessage.GetHashCode();
				// Adds one step per decoded log message, so the number of steps grows with the
				// log.
				for (int ix = 0; ix < logMessage.Count; ix++) { i <<= 1; i ^= logMessage[ix].GetHashCode(); }
				i <<= 1; i ^= logNr.GetHashCode();
				i <<= 1; i ^= log_magic.GetHashCode();
				i <<= 1; i ^= log_mode.GetHashCode();
				i <<= 1; i ^= log_errWr.GetHashCode();
				i <<= 1; i ^= log_errRd.GetHashCode();
				i <<= 1; i ^= log_pihWr.GetHashCode();
				i <<= 1; i ^= log_pihRd.GetHashCode();
				i <<= 1; i ^= log_diaWr.GetHashCode();
				i <<= 1; i ^= log_diaRd.GetHashCode();
				i <<= 1; i ^= logArea.GetHashCode();
				i <<= 1; i ^= logRd.GetHashCode();
				i <<= 1; i ^= logRdEnd.GetHashCode();
				i <<= 1; i ^= logLen.GetHashCode();
				return i;
			}

			/// <summary>
			/// Dispatches on the response command number. In every branch, `inBuff[0]` is a length
			/// byte, and the device address sits big-endian in the bytes before the payload. Fields
			/// outside the received range keep their previous values.
			/// </summary>
			public void decodeConfig(Response response) {
				if (response.cmd == Command.EEP_RD.responseNr) {
					// For EEPROM reads the payload starts at `inBuff[4]`, so EEPROM byte a is at
					// `inBuff[4 + a - address]`; for example, the vehicle number at EEPROM 0..1 is
					// read from `inBuff[4..5]`.
					int address = (response.inBuff[2] << 8) | response.inBuff[3];
					int length = response.inBuff[0] - 2;

					// The fixed fields are decoded only when the read starts at 0 and covers the
					// whole area before the first mobile slot at 96. The offsets below are `EEPROM
					// offset + 4`, mirroring what `encodeConfig` writes into `eePg0`, `eePg1` and
					// `eePg2`.
					if ((address == 0) && (length >= 96)) {
						uint number = 0;

						number = response.inBuff[4];
						number <<= 8;
						number |= response.inBuff[5];
						dcsFahrzeugnummer = (ushort)number;
						uuid_base = Utils.hexString(response.inBuff, 6, 10, -1, "", "", "");
						uuid_dcs = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 16, 3);
						Array.Copy(response.inBuff, 19, uuid_fzgByte, 0, 3);
						// Three bytes of 0..9 become three digits, for example {4,2,7} gives
						// "427"; if any byte is 10 or more, each is printed with two digits, so
						// {12,3,4} gives "120304".
						if ((uuid_fzgByte[0] < 10) && (uuid_fzgByte[1] < 10) && (uuid_fzgByte[2] < 10)) {
							uuid_fzg = uuid_fzgByte[0].ToString("0") + uuid_fzgByte[1].ToString("0") + uuid_fzgByte[2].ToString("0");
						}
						else {
							uuid_fzg = uuid_fzgByte[0].ToString("00") + uuid_fzgByte[1].ToString("00") + uuid_fzgByte[2].ToString("00");
						}
						dcsTchConfig = Utils.hexString(response.inBuff, 22, 2);
						dcsReserved20 = Utils.hexString(response.inBuff, 24, 12);
						dcsProduktname = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 36, 32);
						
						// Multi-byte numbers are big-endian here, matching the byte order
						// `encodeConfig` writes into `eePg2`.
						number = response.inBuff[68];
						number <<= 8;
						number |= response.inBuff[69];
						number <<= 8;
						number |= response.inBuff[70];
						number <<= 8;
						number |= response.inBuff[71];
						dcsArtikelnummer = number;

						number = response.inBuff[72];
						number <<= 8;
						number |= response.inBuff[73];
						number <<= 8;
						number |= response.inBuff[74];
						number <<= 8;
						number |= response.inBuff[75];
						dcsLeiterplattenArtikelnummer = number;

						number = response.inBuff[76];
						number <<= 8;
						number |= response.inBuff[77];
						number <<= 8;
						number |= response.inBuff[78];
						number <<= 8;
						number |= response.inBuff[79];
						dcsSeriennummer = number;
						
						// EEPROM bytes 76..79: the four-character production date.
						dcsProduktionsdatum = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 80, 4);
					}
					{
						// Rounds the start up to the next 16-byte boundary and drops the leading
						// bytes before it, e.g. address 90 with length 40 gives offset 96 and
						// remain 34.
						int offset = (address + 15) & ~15;
						int remain = length - (offset - address);

						// Reads that start at or below 96 skip the fixed area; with address 0 and
						// length 128, `remain` becomes 32, so slots 0 and 1 are decoded.
						if (offset <= 96) { remain -= 96 - offset; offset = 96; }
						if (offset >= 96 && offset < 544 && remain >= 16) {
							// Slot index follows from the EEPROM offset; decoding stops once fewer
							// than 16 bytes are left or all 30 slots are filled.
							int iUuid = (offset - 96) / 16;
							while (remain >= 16 && iUuid < uuid_mobil.Length) {
								// Buffer index of the slot: 4-byte header plus EEPROM address `96
								// + 16*iUuid` minus the read start; e.g. address 100, slot 1 gives
								// `inBuff[16]`.
								int o = (100 + 16 * iUuid) - address;
								if (0x0F09 == ((response.inBuff[o] << 8) | response.inBuff[o + 1])) {
									uuid_mobil[iUuid] = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, o + 2, 14).TrimEnd();
								}
								else {
									// A slot without the marker is treated as empty only if all 16
									// bytes are zero; otherwise the raw bytes are kept as hex
									// text, which `encodeConfig` later clears.
									bool empty = true;
									for (int i = 0; i < 16; i++) {
										if (response.inBuff[o + i] != (byte)0) { empty = false; break; }
									};
									if (empty) uuid_mobil[iUuid] = ""; else uuid_mobil[iUuid] = "<bytes> : " + Utils.hexString(response.inBuff, o, 16);
								}
								iUuid++;
								offset += 16;
								remain -= 16;
							}
						}
					}
				}
				else if (response.cmd == Command.LOG_MEM_RD.responseNr) {
					// Log reads have a 5-byte header: `inBuff[0]` minus 3 is the payload length,
					// `inBuff[1]` is skipped, and `inBuff[2..4]` is a 24-bit big-endian address.
					int i = 0;
					int leng = response.inBuff[i++] - 3;
					i++;
					uint add = (uint)((response.inBuff[i++] << 16) | (response.inBuff[i++] << 8) | (response.inBuff[i++]));

					// A 32-byte read at address 0 is the log header, not entries. Its fields are
					// little-endian, unlike the EEPROM data.
					if (add == 0 && leng == (6 * 4 + 4 * 2)) {
						// Headerdaten
						log_magic = (uint)(response.inBuff[i++] | (response.inBuff[i++] << 8) | (response.inBuff[i++] << 16) | (response.inBuff[i++] << 24));
						log_mode = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_errWr = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_errRd = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_pihWr = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_pihRd = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_diaWr = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));
						log_diaRd = (ushort)(response.inBuff[i++] | (response.inBuff[i++] << 8));

						string tx = "";
						ushort hi = ushort.MaxValue;
						// Each value above its limit is replaced by the limit and noted as
						// "name=read using limit", e.g. an `errRd` of 6000 adds "errRd=6000 using
						// 5440".
						if (LOG_MAGIC_EXPECTED != log_magic) { tx += (tx == "" ? "" : ", ") + Dcs.tl8("wrong magic number", "dcs"); }
						hi = 1;
						if (hi < log_mode) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "mode", hi, log_mode); log_mode = hi; }
						hi = 5440;
						if (hi < log_errRd) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "errRd", hi, log_errRd); log_errRd = hi; }
						if (hi < log_errWr) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "errWr", hi, log_errWr); log_errWr = hi; }
						hi = 2199;
						if (hi < log_pihRd) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "pihRd", hi, log_pihRd); log_pihRd = hi; }
						if (hi < log_pihWr) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "pihWr", hi, log_pihWr); log_pihWr = hi; }
						// The limit for the `dia` indexes depends on `log_mode`, which has already
						// been clamped to at most 1 above.
						hi = (ushort)(log_mode == 0 ? 4095 : 8190);
						if (hi < log_diaRd) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "diaRd", hi, log_diaRd); log_diaRd = hi; }
						if (hi < log_diaWr) { tx += (tx == "" ? "" : ", ") + string.Format(Dcs.tl8("{0}={2} using {1}", "dcs"), "diaWr", hi, log_diaWr); log_diaWr = hi; }
						// An empty note clears any earlier correction message.
						if (tx == "") logErrorMessage = ""; else logErrorMessage = Dcs.tl8("inconsistent log area corrected:", "dcs") + " " + tx;

						// A header response adds no entries to `logMessage`.
						return;
					}

					// Each pass formats one entry of `logLen` bytes as "indicator,timestamp,hex
					// rest"; `leng` counts down by `logLen`, so any remainder shorter than an
					// entry ends the loop.
					while(0 < leng) {
						int end = i + logLen;
						string tx = "";
						byte indica = response.inBuff[i++];
						tx += string.Format( "0x{0:x2},", indica );
						int timeindex = i;
						try {
							// Timestamp layout: 2-byte little-endian year, then month, day, hour
							// and minute bytes, then 2 bytes of milliseconds within the minute.
							int yyyy = response.inBuff[i++] | (response.inBuff[i++] << 8);
							int Mo = response.inBuff[i++];
							int dd = response.inBuff[i++];
							int hh = response.inBuff[i++];
							int mm = response.inBuff[i++];
							// Milliseconds within the minute split into seconds and milliseconds:
							// 12345 gives 12 s and 345 ms.
							int ss_xxx = response.inBuff[i++] | (response.inBuff[i++] << 8);
							int ss = ss_xxx / 1000;
							int xxx = ss_xxx % 1000;
							// `DateTime` throws for values out of range (month 0, year 65535,
							// etc.); the catch writes "no date/time" and rewinds `i`, so those
							// bytes appear in the hex part instead.
							System.DateTime dt = new System.DateTime( yyyy, Mo, dd, hh, mm, ss, xxx);
							tx += dt.ToString( "yyyy-MM-dd HH:mm:ss.fff," );
						} catch {
							tx += "no date/time,";
							i = timeindex;
						}
						// Whatever remains of the entry up to `end` is appended as hex, and `i`
						// moves to the next entry.
						tx += Utils.hexString(response.inBuff, i, end - i);
						i += end - i;

						leng -= logLen;
						logMessage.Add(tx);
						logNr++;
					}
				}
				else if (response.cmd == Command.FW_RD.responseNr) {
					// Only a full block 0 read from address 0 is decoded; other firmware reads are
					// ignored.
					int address = (response.inBuff[2] << 8) | response.inBuff[3];
					int length = response.inBuff[0] - 2;

					// `fwBlk0` keeps the whole block, so `encodeConfig` later overwrites only its
					// date and version bytes.
					if ((address == 0) && (length == Command.FW_BYTES_PER_BLOCK)) {
						for (int i = address * (int)Command.FW_BYTES_PER_BLOCK; i < (address * (int)Command.FW_BYTES_PER_BLOCK + length); i++) {
							fwBlk0[address * Command.FW_BYTES_PER_BLOCK + i] = response.inBuff[4 + i];
						}
						// The block comes in two layouts, told apart by NUL bytes at block offsets
						// 83 and 92 (`inBuff` 87 and 96). Long: 11-character date at 72, time at
						// 84, version at 93. Short: date at 68, time at 80, no version.
						if (response.inBuff[87] == 0 && response.inBuff[96] == 0) {
							// lange Version; Date+Time+nul, Version+nul
							dcsFahrzeugsoftwaredatum = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 76, 11) + " " + ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 88, 8);
							dcsFahrzeugsoftwareversion = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 97, 8);
						}
						else {
							// kurze Version ohne Version; Date+Time+nul
							dcsFahrzeugsoftwaredatum = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 72, 11) + " " + ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 84, 8);
							// The date string is 11 characters, a space and 8 characters, 20 in
							// total, which is the shape `encodeConfig` checks and splits again.
							dcsFahrzeugsoftwareversion = "";
						}
						return;
					}
				}
				else if (response.cmd == Command.STATE_WR.responseNr) {
					// The state response carries an 8-character firmware version at `inBuff[2]`;
					// the type number is the text after its first underscore.
					dcsFirmwareversion = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 2, 8).TrimEnd();
					int typNr;
					try {
						// A version without an underscore, or with text there that is not a
						// number, fails here and gives -1.
						typNr = Int32.Parse(dcsFirmwareversion.Split('_')[1]);
					}
					catch { typNr = -1; }
					// 0..79 gives `DCS`, 80..98 gives `CHECK`, -1 gives `UNKNOWN`, and any other
					// number gives `DISCONNECTED`.
					if (0 <= typNr && 80 > typNr) dcsFirmwareType = Config.DcsFirmwareType.DCS;
					else if (80 <= typNr && 99 > typNr) dcsFirmwareType = Config.DcsFirmwareType.CHECK;
					else if (-1 == typNr) dcsFirmwareType = Config.DcsFirmwareType.UNKNOWN;
					else dcsFirmwareType = Config.DcsFirmwareType.DISCONNECTED;

					// Date at `inBuff[10..20]` and time at `inBuff[22..29]`, each trimmed and
					// joined with a space.
					dcsFirmwaredatum = ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 10, 11).TrimEnd();
					dcsFirmwaredatum += " " + ASCIIEncoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 22, 8).TrimEnd();

					uint number = 0;

					// Big-endian 32-bit checksum at `inBuff[31..34]`, followed by the Bluetooth
					// mode and state bytes.
					number = response.inBuff[31];
					number <<= 8;
					number |= response.inBuff[32];
					number <<= 8;
					number |= response.inBuff[33];
					number <<= 8;
					number |= response.inBuff[34];
					dcsFirmwareChksum = number;
					dcsFirmwareBtMode = response.inBuff[35];
					dcsFirmwareBtState = response.inBuff[36];
				}
			}

			/// <summary>
			/// The parameters shadow the fields, so `this.` below reads the values `encodeConfig`
			/// stored. The `wanted` fields get the normalized values (e.g. `uuid_base` as rewritten
			/// from its bytes) even when `err` is non-zero.
			/// </summary>
			public int encodeConfigDcsUuid(string dcsFahrzeugnummer, string uuid_base, string uuid_dcs) {
				int err = encodeConfig(dcsFahrzeugnummer,
					dcsProduktname, "" + dcsArtikelnummer, "" + dcsLeiterplattenArtikelnummer, "" + dcsSeriennummer,
					dcsFirmwareversion, uuid_base, uuid_dcs, uuid_mobil, dcsFirmwaredatum,
					dcsFahrzeugsoftwaredatum, dcsFahrzeugsoftwareversion, dcsProduktionsdatum, false);
				wantedDcsFahrzeugnummer = this.dcsFahrzeugnummer;
				wantedUuid_fzg = uuid_fzg;
				wantedUuid_base = this.uuid_base;
				wantedUuid_dcs = this.uuid_dcs;
				return err;
			}

			/// <summary>
			/// Only the mobile list changes; `encodeConfig` trims the entries and may clear some,
			/// and that result is what gets recorded.
			/// </summary>
			public int encodeConfigDevices(string[] uuid_mobil) {
				int err = encodeConfig("" + dcsFahrzeugnummer,
					dcsProduktname, "" + dcsArtikelnummer, "" + dcsLeiterplattenArtikelnummer, "" + dcsSeriennummer,
					dcsFirmwareversion, uuid_base, uuid_dcs, uuid_mobil, dcsFirmwaredatum,
					dcsFahrzeugsoftwaredatum, dcsFahrzeugsoftwareversion, dcsProduktionsdatum, false);
				// `Clone` copies only the array, so each element is then replaced by a fresh
				// string copy.
				wantedUuid_mobil = (string[]) this.uuid_mobil.Clone();
				for (int i = 0; i < this.uuid_mobil.Length; i++) { wantedUuid_mobil[i] = String.Copy(this.uuid_mobil[i]); }
				return err;
			}

			/// <summary>
			/// Product fields arrive as text, so parse failures show up as bits 1 to 3 of the
			/// result.
			/// </summary>
			public int encodeConfigProduct(string dcsProduktname, string dcsArtikelnummer, string dcsLeiterplattenArtikelnummer, string dcsSeriennummer, string dcsProduktionsdatum) {
				int err = encodeConfig("" + dcsFahrzeugnummer,
					dcsProduktname, dcsArtikelnummer, dcsLeiterplattenArtikelnummer, dcsSeriennummer,
					dcsFirmwareversion, uuid_base, uuid_dcs, uuid_mobil, dcsFirmwaredatum,
					dcsFahrzeugsoftwaredatum, dcsFahrzeugsoftwareversion, dcsProduktionsdatum, false);
				wantedDcsProduktname = this.dcsProduktname;
				wantedDcsArtikelnummer = this.dcsArtikelnummer;
				wantedDcsLeiterplattenArtikelnummer = this.dcsLeiterplattenArtikelnummer;
				wantedDcsSeriennummer = this.dcsSeriennummer;
				wantedDcsProduktionsdatum = this.dcsProduktionsdatum;
				return err;
			}

			/// <summary>
			/// Returns 0 on success or a bitmask: 0 vehicle number, 1 article, 2 board article, 3
			/// serial, 4 production date, 5 firmware version, 6 product name, 7 base UUID, 8 mobile
			/// list, 9 DCS UUID or a vehicle number of 1000 or more, 10 `dcsTchConfig`, 11
			/// `dcsReserved20`, 13 vehicle software date, 14 vehicle software version.
			/// </summary>
			private int encodeConfig(string dcsFahrzeugnummer,
				string dcsProduktname, string dcsArtikelnummer, string dcsLeiterplattenArtikelnummer, string dcsSeriennummer,
				string dcsFirmwareversion, string uuid_base, string uuid_dcs, string[] uuid_mobil, string dcsFirmwaredatum,
				string dcsFahrzeugFirmwaredatum, string dcsFahrzeugFirmwareversion, string dcsProduktionsdatum = "auto", bool dcsProduktionsdatumAutoSend = false ) {
				int err = 0;

				// On a parse failure the field keeps its previous value, and that value is still
				// encoded.
				try { this.dcsFahrzeugnummer = UInt16.Parse(dcsFahrzeugnummer); } catch { err |= 1 << 0; }
				if (999 < this.dcsFahrzeugnummer) err |= 1 << 0;
				try { this.dcsArtikelnummer = UInt32.Parse(dcsArtikelnummer); } catch { err |= 1 << 1; }
				try { this.dcsLeiterplattenArtikelnummer = UInt32.Parse(dcsLeiterplattenArtikelnummer); } catch { err |= 1 << 2; }
				try { this.dcsSeriennummer = UInt32.Parse(dcsSeriennummer); } catch { err |= 1 << 3; }

				// `PadRight` only lengthens strings, so values that are too long stay long; the
				// length checks below set their bit, yet the first n bytes are still copied.
				this.dcsProduktionsdatum = dcsProduktionsdatum.PadRight(4, ' ');
				this.dcsFirmwareversion = dcsFirmwareversion.PadRight(8, ' ');
				this.dcsProduktname = dcsProduktname.PadRight(32, ' ');
				this.uuid_base = uuid_base;
				this.uuid_dcs = uuid_dcs.PadRight(3, ' ');
				// Slots beyond the passed array become empty. A null entry makes `TrimEnd` throw,
				// which sets bit 8 and leaves the later slots as they were.
				try { for (int i = 0; i < 30; i++) { this.uuid_mobil[i] = (i < uuid_mobil.Length ? uuid_mobil[i] : "").TrimEnd(); } } catch { err |= 1 << 8; }
				this.dcsFirmwaredatum = dcsFirmwaredatum.PadRight(8, ' ');
				dcsFahrzeugsoftwaredatum = dcsFahrzeugFirmwaredatum.PadRight(20, ' ');
				dcsFahrzeugsoftwareversion = dcsFahrzeugFirmwareversion.PadRight(8, ' ');
				this.dcsProduktionsdatumAutoSend = dcsProduktionsdatumAutoSend;
				// Passing exactly "auto" turns on automatic dating, which replaces the production
				// date with the current ISO week as formatted by `weekOfYearISO8601`.
				if ("auto" == this.dcsProduktionsdatum) { this.dcsProduktionsdatumAutoSend = true; }
				if (this.dcsProduktionsdatumAutoSend) { this.dcsProduktionsdatum = weekOfYearISO8601(DateTime.Now, "{0:yy}{1:00}"); }

				// Bytes not set below stay zero in the page buffers; `fwBlk0` is not cleared.
				for (int i = 0; i < eePg0.Length; i++) { eePg0[i] = 0; }
				for (int i = 0; i < eePg1.Length; i++) { eePg1[i] = 0; }
				for (int i = 0; i < eePg2.Length; i++) { eePg2[i] = 0; }
				for (int i = 0; i < eePg.Length; i++) { eePg[i] = 0; }

				uint number = this.dcsFahrzeugnummer;
				eePg0[0] = (byte)(number >> 8);
				eePg0[1] = (byte)(number >> 0);

				try {
					// Fewer than 10 bytes sets bit 7, and the copy loop then throws, which sets
					// the same bit; on success the text is rebuilt from the bytes.
					byte[] data = Utils.hexBytes(this.uuid_base, " ", true);
					if (10 > data.Length) err |= 1 << 7;
					this.uuid_base = Utils.hexString(data, 0, 10, -1, "", "", "");
					for (int i = 0; i < 10; i++) { eePg0[2 + i] = data[i]; }
				} catch { err |= 1 << 7; }

				if (3 != this.uuid_dcs.Length) err |= 1 << 9;
				try { System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(this.uuid_dcs), 0, eePg0, 12, 3); } catch { err |= 1 << 9; }

				// Numbers below 1000 are split into their three decimal digits, e.g. 427 gives
				// {4,2,7}, matching what `decodeConfig` turns back into "427".
				if (1000 > this.dcsFahrzeugnummer) {
					ushort fzgNr = this.dcsFahrzeugnummer;
					uuid_fzgByte[2] = (byte)(fzgNr % 10); fzgNr /= 10;
					uuid_fzgByte[1] = (byte)(fzgNr % 10); fzgNr /= 10;
					uuid_fzgByte[0] = (byte)(fzgNr % 10); fzgNr /= 10;
					uuid_fzg = this.dcsFahrzeugnummer.ToString("000");
				}
				else {
					uuid_fzg = this.dcsFahrzeugnummer.ToString("000000");
					// Larger numbers have already set bit 0; here the array is replaced with the
					// bytes `hexBytes` makes from the six-digit text.
					uuid_fzgByte = Utils.hexBytes(uuid_fzg, "", false);
					err |= 1 << 9;
				}
				// EEPROM bytes 15..17 hold the vehicle digits, between the DCS UUID at 12..14 and
				// `dcsTchConfig` at 18..19.
				System.Array.Copy(uuid_fzgByte, 0, eePg0, 15, 3);

				try {
					// Two bytes must parse from `dcsTchConfig`, and twelve from `dcsReserved20`
					// below; if fewer come back, the copy loop throws into the same error bit.
					byte[] data = Utils.hexBytes(dcsTchConfig);
					if (2 != data.Length) err |= 1 << 10;
					for (int i = 0; i < 2; i++) { eePg0[18 + i] = data[i]; }
				}
				catch { err |= 1 << 10; }

				try {
					byte[] data = Utils.hexBytes(dcsReserved20);
					if (12 != data.Length) err |= 1 << 11;
					for (int i = 0; i < 12; i++) { eePg0[20 + i] = data[i]; }
				}
				catch { err |= 1 << 11; }

				// The name is 32 bytes in `eePg1`, read back from `inBuff[36..67]`.
				if (32 != this.dcsProduktname.Length) err |= 1 << 6;
				try { System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(this.dcsProduktname), 0, eePg1, 0, 32); } catch { err |= 1 << 6; }

				// Article, board article and serial numbers go big-endian into `eePg2[0..11]`, the
				// order `decodeConfig` reads them in.
				number = this.dcsArtikelnummer;
				eePg2[0] = (byte)(number >> 24);
				eePg2[1] = (byte)(number >> 16);
				eePg2[2] = (byte)(number >> 8);
				eePg2[3] = (byte)(number >> 0);

				number = this.dcsLeiterplattenArtikelnummer;
				eePg2[4] = (byte)(number >> 24);
				eePg2[5] = (byte)(number >> 16);
				eePg2[6] = (byte)(number >> 8);
				eePg2[7] = (byte)(number >> 0);

				number = this.dcsSeriennummer;
				eePg2[8] = (byte)(number >> 24);
				eePg2[9] = (byte)(number >> 16);
				eePg2[10] = (byte)(number >> 8);
				eePg2[11] = (byte)(number >> 0);

				// Production date at `eePg2[12..15]`, firmware version at `eePg2[16..23]`.
				if (4 != this.dcsProduktionsdatum.Length) err |= 1 << 4;
				try { System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(this.dcsProduktionsdatum), 0, eePg2, 12, 4); } catch { err |= 1 << 4; }

				if (8 != this.dcsFirmwareversion.Length) err |= 1 << 5;
				try { System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(this.dcsFirmwareversion), 0, eePg2, 16, 8); } catch { err |= 1 << 5; }

				// Each slot is written at its absolute EEPROM offset `96 + 16*i` in `eePg`.
				try {
					for (int i = 0; i < 30; i++) {
						int o = 96 + 16 * i;
						string mobil = this.uuid_mobil[i].PadRight(14);
						// Blank entries and "<bytes>" placeholders clear the slot to 16 zero bytes
						// and empty the entry, so unreadable slot contents are dropped on write.
						if (!mobil.StartsWith("<bytes>") && !mobil.Equals("              ")) {
							// An entry longer than 14 characters sets bit 8, but its first 14
							// bytes are still stored after the 0x0F 0x09 marker.
							if (14 != mobil.Length) err |= 1 << 8;
							eePg[o + 0] = 0x0F;
							eePg[o + 1] = 0x09;
							System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(mobil), 0, eePg, o + 2, 14);
						}
						else {
							for (int j = 0; j < 16; j++) { eePg[o + j] = 0; }
							this.uuid_mobil[i] = "";
						}
					}
				}
				catch { err |= 1 << 8; }

				// The padding above ensures at least 20 characters, so `Substring(11, 1)` always
				// exists; it must be the space between the 11-character date and the 8-character
				// time.
				if (20 != dcsFahrzeugsoftwaredatum.Length) err |= 1 << 13;
				if (" " != dcsFahrzeugsoftwaredatum.Substring(11, 1)) err |= 1 << 13;
				// A non-blank version selects the long block layout (date at 72, time at 84,
				// version at 93); otherwise the short layout (date at 68, time at 80) is used,
				// each part followed by a NUL, as `decodeConfig` expects.
				if ("" != dcsFahrzeugsoftwareversion.Trim()) {
					try {
						System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(dcsFahrzeugsoftwaredatum), 0, fwBlk0, 72, 11);
						fwBlk0[72 + 11] = 0;
						System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(dcsFahrzeugsoftwaredatum), 12, fwBlk0, 72 + 12, 8);
						fwBlk0[72 + 12 + 8] = 0;
					} catch { err |= 1 << 13; }
					if (8 != dcsFahrzeugsoftwareversion.Length) err |= 1 << 14;
					try { System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(dcsFahrzeugsoftwareversion), 0, fwBlk0, 95 - 2, 8); }
					catch { err |= 1 << 14; }
				}
				else {
					// In the short layout no version is written, but a version whose length is not
					// 8 still sets bit 14.
					try {
						System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(dcsFahrzeugsoftwaredatum), 0, fwBlk0, 68, 11);
						fwBlk0[68 + 11] = 0;
						System.Array.Copy(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(dcsFahrzeugsoftwaredatum), 12, fwBlk0, 68 + 12, 8);
						fwBlk0[68 + 12 + 8] = 0;
					} catch { err |= 1 << 13; }
					if (8 != dcsFahrzeugsoftwareversion.Length) err |= 1 << 14;
				}
				return err;
			}
		}
		#endregion
	}
	#endregion
}
