/*
 * Reads identification and status values from a connected device one request at a time, keeps them
 * as strings in public fields, and formats INFO frames for logging. txGetInfo clears each field
 * and sends one InfoCmd request per field through the shared ValvimexFb with a timeout argument of
 * 1000. Each request gets two handlers: a success handler that decodes the response body into the
 * field, and a failure handler that writes a placeholder and sets error. The Bluetooth reply is
 * split into version, type and stack by the static helper. str joins all fields into one text, and
 * LogRxINFO and LogTxINFO render the command byte and payload of INFO frames as text.
 */
using System;
using System.Collections.Generic;
using System.Text;

using fb_configurator.protocol;

namespace fb_configurator
{
    //
    // Class Info is used to read INFO of connected FB in a sequence, e.g. used for TX and RX rountines
    public class Info
    {
        /// <summary>
        /// Device connection given at construction. Every request in txGetInfo goes through it, so
        /// one Info object always reads from that one device.
        /// </summary>
        private ValvimexFb m_fb;
        /// <summary>
        /// Cleared at the start of txGetInfo and set true only after the last txInfo call has
        /// returned and the summary has been printed. A caller can poll it to see that a full pass
        /// has run.
        /// </summary>
        public bool doneGet = false;
        public Exception exceptionGet = null;

        // INFO data objects:
        public string firmware_bv, bootloader_bv, firmware_date, bootloader_date, firmware_time, bootloader_time;
        /// <summary>
        /// Each value field is set to null just before its request goes out, so null means no
        /// handler has written it yet. After a reply it holds the decoded text; after a failure it
        /// holds a placeholder in angle brackets.
        /// </summary>
        public string article_nr, circuit_board, serial_nr, prod_date, prod_name, battery;
        /// <summary>
        /// All three are filled together from the single BLUETOOTH_STACK_VERS reply by
        /// bluetooth_stack_vers2versionTypeStack, or together by its failure handler.
        /// </summary>
        public string bt_version, bt_type, bt_stack;
        /// <summary>
        /// Empty when no request in the current pass has failed. Each failure handler overwrites
        /// it, so after a pass it names only the last failed request, prefixed with the title
        /// passed to txGetInfo.
        /// </summary>
        public string error = "";

        // Init object:
        public Info(ValvimexFb fb)
        {
            m_fb = fb;
        }

        /// <summary>
        /// Splits a Bluetooth stack text at angle brackets into a stack part and a version/type
        /// part. For example "A&lt;2.1.0-7&gt;" gives the parts "A" and "2.1.0-7", so bt_version is
        /// "2.1" after stripping ".0", bt_type is "7" and bt_stack is "A". A null input throws at
        /// Split, since Split is called on it directly.
        /// </summary>
        public static void bluetooth_stack_vers2versionTypeStack(string bluetooth_stack_vers, out string bt_version, out string bt_type, out string bt_stack)
            {
               // bluetooth_stack_vers = "Ver:2.31.0-ES Type:017 Stack:6.2<1.5.3-162>"
            string[] subs = bluetooth_stack_vers.Split(new string[]{ "><", "<", ">" }, StringSplitOptions.RemoveEmptyEntries); // = {"Ver:2.31.0-ES Type:017 Stack:6.2", "1.5.3-162"}
            // Exactly two non-empty parts are needed. Because "><" comes first in the separator
            // list, a "><" pair counts as one separator instead of leaving an empty part, and
            // RemoveEmptyEntries drops empties at the ends. No brackets (one part), or more than
            // one bracketed section, goes to the else branch.
            if (subs?.Length == 2) // separated into two strings?
            {
                // Only the bracketed part is searched, so dashes in the first part play no role
                // here.
                int i_dash = subs[1].IndexOf('-');
                    // A dash at index 0 still takes this branch and leaves the version empty: "-9"
                    // gives bt_version "" and bt_type "9".
                    if (0 <= i_dash)
                    {
                        bt_version = subs[1].Substring(0, i_dash); // = "1.5.3"
                        // Only one trailing ".0" is removed: "3.0.0" becomes "3.0", while "3.10"
                        // is kept because it ends in "10", not ".0".
                        if (bt_version.EndsWith(".0"))
                        {
                            bt_version = bt_version.Substring(0, bt_version.Length - ".0".Length); // strip trailing ".0"
                        }
                        // Everything after the first dash, including any further dashes: "1.2-3-4"
                        // gives version "1.2" and type "3-4".
                        bt_type = subs[1].Substring(i_dash+1); // = "162"
                    }
                    else
                    {
                        // Without a dash the version falls back to the unbracketed first part, so
                        // bt_version and bt_stack end up equal.
                        bt_version = subs[0]; // = "Ver:2.31.0-ES Type:017 Stack:6.2"
                        bt_type = ""; // n/a
                    }
                    bt_stack = subs[0]; // = "Ver:2.31.0-ES Type:017 Stack:6.2"
            } 
            else
            {
                // A text without brackets lands here whole: "4.1" gives bt_version "4.1" and empty
                // type and stack.
                bt_version = bluetooth_stack_vers;
                bt_type = "";
                bt_stack = "";
            }

        }

        // Public set of requests to UART protocol FB.
        public void txGetInfo(string title="get INFO")
        {
            // The three status members are reset first so that an error or done flag from an
            // earlier pass does not carry into this one. The title only tags log lines and the
            // error text.
            error = "";
            doneGet = false;
            exceptionGet = null;

            //
            // get INFO:
            //
            firmware_bv = null;
            // Every request follows the same steps: null the target field, send the command with
            // timeout argument 1000, and in the success handler skip three header bytes before
            // reading the payload. ValvimexFb decides when each handler runs.
            m_fb.txInfo(InfoCmd.FIRMWARE_BV, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                // These three reads only move the reader past the header to the
                                // payload. Their values are discarded.
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                firmware_bv = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("FIRMWARE_BV = " + firmware_bv);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                // The placeholder replaces null so str and the log show why the
                                // value is missing. This handler leaves abort untouched, unlike
                                // the Bluetooth one.
                                firmware_bv = "<firmware_bv not available due to exception>";
                                error = title + " INFO FIRMWARE_BV  FAILED";
                                FormFb.dbgPrint(error);
                            });

            bootloader_bv = null;
            // Same steps as FIRMWARE_BV; only the command, target field and log labels differ.
            m_fb.txInfo(InfoCmd.BOOTLOADER_BV, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                bootloader_bv = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("BOOTLOADER_BV = " + bootloader_bv);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                bootloader_bv = "<bootloader_bv not available due to exception>";
                                error = title + " INFO BOOTLOADER_BV  FAILED";
                                FormFb.dbgPrint(error);
                            });

            firmware_date = null;
            // Date and time of firmware and bootloader are requested as separate commands, each
            // giving its own string field.
            m_fb.txInfo(InfoCmd.FIRMWARE_DATE, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                firmware_date = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("FIRMWARE_DATE = " + firmware_date);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                firmware_date = "<firmware_date not available due to exception>";
                                error = title + " INFO FIRMWARE_DATE  FAILED";
                                FormFb.dbgPrint(error);
                            });

            bootloader_date = null;
            m_fb.txInfo(InfoCmd.BOOTLOADER_DATE, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                bootloader_date = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("BOOTLOADER_DATE = " + bootloader_date);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                bootloader_date = "<bootloader_date not available due to exception>";
                                error = title + " INFO BOOTLOADER_DATE  FAILED";
                                FormFb.dbgPrint(error);
                            });

            firmware_time = null;
            m_fb.txInfo(InfoCmd.FIRMWARE_TIME, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                firmware_time = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("FIRMWARE_TIME = " + firmware_time);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                firmware_time = "<firmware_time not available due to exception>";
                                error = title + " INFO FIRMWARE_TIME  FAILED";
                                FormFb.dbgPrint(error);
                            });

            bootloader_time = null;
            m_fb.txInfo(InfoCmd.BOOTLOADER_TIME, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                bootloader_time = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("BOOTLOADER_TIME = " + bootloader_time);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                bootloader_time = "<bootloader_time not available due to exception>";
                                error = title + " INFO BOOTLOADER_TIME  FAILED";
                                FormFb.dbgPrint(error);
                            });

            article_nr = null;
            // Device data fields from here on use the same string decoding as the version fields.
            m_fb.txInfo(InfoCmd.ARTICLE_NR, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                article_nr = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("ARTICLE_NR = " + article_nr);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                article_nr = "<article_nr not available due to exception>";
                                error = title + " INFO ARTICLE_NR  FAILED";
                                FormFb.dbgPrint(error);
                            });

            circuit_board = null;
            m_fb.txInfo(InfoCmd.CIRCUIT_BOARD, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                circuit_board = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("CIRCUIT_BOARD = " + circuit_board);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                circuit_board = "<circuit_board not available due to exception>";
                                error = title + " INFO CIRCUIT_BOARD  FAILED";
                                FormFb.dbgPrint(error);
                            });

            serial_nr = null;
            m_fb.txInfo(InfoCmd.SERIAL_NR, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                serial_nr = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("SERIAL_NR = " + serial_nr);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                serial_nr = "<serial_nr not available due to exception>";
                                error = title + " INFO SERIAL_NR  FAILED";
                                FormFb.dbgPrint(error);
                            });

            prod_date = null;
            // Production date and name are read as plain strings like the fields above.
            m_fb.txInfo(InfoCmd.PROD_DATE, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                prod_date = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("PROD_DATE = " + prod_date);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                prod_date = "<prod_date not available due to exception>";
                                error = title + " INFO PROD_DATE  FAILED";
                                FormFb.dbgPrint(error);
                            });

            prod_name = null;
            m_fb.txInfo(InfoCmd.PROD_NAME, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                prod_name = rxLog.readAsciiZToStr();
                                FormFb.dbgPrint("PROD_NAME = " + prod_name);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                prod_name = "<prod_name not available due to exception>";
                                error = title + " INFO PROD_NAME  FAILED";
                                FormFb.dbgPrint(error);
                            });

            battery = null;
            // This is the only request here whose payload is numeric rather than a string.
            m_fb.txInfo(InfoCmd.BATTERY, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                // Two bytes read as an unsigned 16-bit value in millivolts; 3300
                                // becomes " 3300 mV", with the leading space kept in the field.
                                int batt_mV = rxLog.readToUInt16();
                                battery = $" {batt_mV} mV";
                                FormFb.dbgPrint("BATTERY = " + battery);
                            },
                            delegate (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                battery = "<battery not available due to exception>";
                                error = title + " INFO BATTERY  FAILED";
                                FormFb.dbgPrint(error);
                            });

            // All three Bluetooth fields are nulled together because the failure handler tests
            // bt_version == null to spot the first failure of this pass.
            bt_version = null;
            bt_type = null;
            bt_stack = null;
            m_fb.txInfo(InfoCmd.BLUETOOTH_STACK_VERS, 1000,
                            delegate (ProtocolPacket responsePacket)
                            {
                                // get frame body (after GPIO header)
                                ProtocolPacket.Region body = responsePacket.GetBody();

                                // to Log target:
                                Log rxLog = (new Byt(body.bytes, body.offset, body.length)).To<Log>();
                                rxLog.readToUInt8(); // subsystem command (e.g. INFO)
                                rxLog.readToUInt8(); // info command 
                                rxLog.readToUInt8(); // status

                                string bluetooth_stack_vers = rxLog.readAsciiZToStr();
                                // Writes the three fields directly through out arguments,
                                // replacing any text an earlier failure handler left in them.
                                Info.bluetooth_stack_vers2versionTypeStack(bluetooth_stack_vers, out bt_version, out bt_type, out bt_stack);

                                FormFb.dbgPrint("BLUETOOTH_STACK_VERS bt_version={0} bt_type={1} bt_stack={2}", bt_version, bt_type, bt_stack);
                            },
                            delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                            {
                                // Repeated failures fold into the fields. The first sets all three
                                // to the placeholder with the message. The second sets bt_type to
                                // "... " plus the message and bt_stack to "... ". The third
                                // appends the message and "... " to bt_stack, giving "... msg...
                                // ". A fourth finds bt_stack differing from "... " again and
                                // resets it.
                                if (bt_version == null) bt_version = bt_type = bt_stack = $"<bluetooth_stack_vers not available due to exception: {ex.Message}>";
                                else if (bt_stack != "... ") { bt_type = "... " + ex.Message; bt_stack="... "; }
                                else bt_stack += ex.Message + "... ";
                                error = title + " INFO BLUETOOTH_STACK_VERS  FAILED";
                                FormFb.dbgPrint(error);
                                // This is the only failure handler that writes abort. What a false
                                // value leads to is decided inside txInfo.
                                abort = false; // retry
                            });

            // str is printed here so the log shows the whole pass, including placeholders for
            // failed requests.
            FormFb.dbgPrint(title + " INFO done" + Environment.NewLine + this.str());	
            // Set only after every txInfo call above has returned. exceptionGet is cleared again
            // alongside it.
            doneGet = true;
            exceptionGet = null;
            return;
        }

        /// <summary>
        /// Builds a name=value listing, one line per field: firmware values, bootloader values,
        /// device data, battery, then all Bluetooth values on a last line with no trailing newline.
        /// Null fields, such as ones not yet written, show as empty after "=", because string
        /// concatenation and string.Format treat null as an empty string.
        /// </summary>
        public string str()
        {
            string s = ""
                + "firmware_bv="     + firmware_bv     + Environment.NewLine
                + "firmware_date="   + firmware_date   + Environment.NewLine
                + "firmware_time="   + firmware_time   + Environment.NewLine
                + "bootloader_bv="   + bootloader_bv   + Environment.NewLine
                + "bootloader_date=" + bootloader_date + Environment.NewLine
                + "bootloader_time=" + bootloader_time + Environment.NewLine
                + "article_nr="      + article_nr      + Environment.NewLine
                + "circuit_board="   + circuit_board   + Environment.NewLine
                + "serial_nr="       + serial_nr       + Environment.NewLine
                + "prod_date="       + prod_date       + Environment.NewLine
                + "battery="         + battery         + Environment.NewLine
                + string.Format("bluetooth_stack_ver bt_version={0} bt_type={1} bt_stack={2}"
                                     , bt_version      , bt_type      , bt_stack);
            return s;
        }
    }

    //
    // Class LogRxINFO is used to log received rx frames on protocol level
    //
    class LogRxINFO : Log
    {
        public LogRxINFO() : base() { }

        /// <summary>
        /// Formats a received INFO payload with the read position at the info command byte. The
        /// byte is shown as "/NAME(0xNN)", with two lowercase hex digits (value 10 prints "0x0a").
        /// A value the enum does not define prints its number where the name would be. The rest of
        /// the payload is then read according to that command.
        /// </summary>
        public override string readToStr()
        {
            var sb = new System.Text.StringBuilder();
            InfoCmd InfoCmd = (InfoCmd)readToUInt8();
            // Casting back to byte gives the raw value for the hex part; formatting the enum gives
            // the name part.
            sb.Append(string.Format("/{0}(0x{1:x2})", InfoCmd, (byte)InfoCmd));
            switch (InfoCmd)
            {
            // Both string groups are rendered the same way, through readAsciiZToHexStr. Only the
            // Bluetooth text below goes through readAsciiZToStr.
            case InfoCmd.FIRMWARE_BV:
            case InfoCmd.BOOTLOADER_BV:
            case InfoCmd.FIRMWARE_DATE:
            case InfoCmd.BOOTLOADER_DATE:
            case InfoCmd.FIRMWARE_TIME:
            case InfoCmd.BOOTLOADER_TIME:
			    sb.Append(" " + readAsciiZToHexStr());
                break;
            case InfoCmd.ARTICLE_NR:
            case InfoCmd.CIRCUIT_BOARD:
            case InfoCmd.SERIAL_NR:
            case InfoCmd.PROD_DATE:
            case InfoCmd.PROD_NAME:
			    sb.Append(" " + readAsciiZToHexStr());
                break;
            // Same 16-bit millivolt reading as the battery request in txGetInfo, so the log and
            // the field agree on the number.
            case InfoCmd.BATTERY:
			    int battery = readToUInt16();
			    sb.Append(string.Format(" {0} mV", battery));
                break;
            // Read as text because this reply is the bracketed stack string that
            // bluetooth_stack_vers2versionTypeStack splits.
            case InfoCmd.BLUETOOTH_STACK_VERS:
			    sb.Append(" " + readAsciiZToStr());
                break;
            // For an unknown command no payload bytes are consumed; only a note is added after the
            // command byte.
            default:
			    sb.Append(" unknown info command");
                break;
            }
            return sb.ToString();
        }
    }

    //
    // Class LogTxINFO is used to log transmitted tx frames on protocol level
    //
    class LogTxINFO : Log
    {
        public LogTxINFO() : base() { }

        /// <summary>
        /// Reads only the command byte and shows it in the same "/NAME(0xNN)" form as LogRxINFO.
        /// Any bytes after it are left unread.
        /// </summary>
        public override string readToStr()
        {
            var sb = new System.Text.StringBuilder();
            InfoCmd InfoCmd = (InfoCmd)readToUInt8();
            sb.Append(string.Format("/{0}(0x{1:x2})", InfoCmd, (byte)InfoCmd));
            return sb.ToString();
        }
    }

}
