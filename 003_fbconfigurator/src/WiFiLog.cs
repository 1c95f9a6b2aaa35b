/*
 * Turns one received or sent log frame into a single text line. Log.readToStr reads the opcode and
 * command bytes, then uses reflection to find a subclass named after the direction and the opcode.
 * It converts itself to that type through Byt.To and lets that class's parameterless readToStr
 * format the payload. If no such class can be used, it falls back to the base readToStr. Any bytes
 * still unread afterwards are dumped in hex, and a negative remaining length is reported as a read
 * past the end.
 */
using System;
using EnumExtensionNamespace;

// -----------------------------------------------------------------------------
namespace fb_configurator
{
    class Log : Byt
    {
        public string readToStr(RxTx rxTx)
        {
            string reString = EnumExtension.str(rxTx);

            // The frame starts with the opcode byte and then the command byte, so these two reads
            // must stay in this order before any payload is read.
            Opcode opcode = (Opcode)this.readToUInt8();
            byte command = this.readToUInt8();
            reString += string.Format("#{0:d}", command);

            reString += string.Format(" {0}(0x{1:x2})", 
                EnumExtension.str(opcode), 
                (byte)opcode);

            string cn = "";
            // Only opcodes defined in the enum try a subclass; an undefined opcode value goes
            // straight to the base formatting.
            if (Enum.IsDefined(typeof(Opcode), opcode))
            {
                try
                {
                    cn = Enum.GetName(typeof(Opcode), opcode);
                    // The name is the namespace, "Log", the direction text and the opcode name,
                    // matching the naming of LogRxECHO and the other classes below.
                    cn =  "fb_configurator.Log" + EnumExtension.str(rxTx) + cn;

                    Type t = Type.GetType(cn);
                    // To is called by reflection because the target type is known only at run
                    // time; the object it returns is what the subclass's readToStr reads from.
                    var rc = typeof(Byt).GetMethod("To").
                        MakeGenericMethod(new[] { t }).
                        Invoke(this, null);

                    var method = t.GetMethod("readToStr", Type.EmptyTypes);
                    reString += method.Invoke(rc, null)?.ToString();
                }
                catch (Exception e)
                {
                    // Any failure above ends here. For example, GetType returns null for a name
                    // with no class, and MakeGenericMethod then throws. The debug line names this
                    // method's own frame (GetFrame(0)) with its file and line, then the payload is
                    // formatted by the base readToStr.
                    var frame = new System.Diagnostics.StackTrace(true).GetFrame(0);
                    string file = frame.GetFileName();
                    file = System.IO.Path.GetFileName(file);
                    int line = frame.GetFileLineNumber();
                    string type = GetType().Name;
                    string method = frame.GetMethod().Name;

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now)
                        + "dbg: " + "{0} has no {1} for opcode {2} and uses default output ignoring '{3}'", 
                        String.Format("{0}({1}) {2}.{3}", file, line, type, method),
                        cn, 
                        string.Format("{0}(0x{1:x2})",
                          EnumExtension.str(opcode),
                          (byte)opcode),
                        e.Message);
                    reString += " " + this.readToStr();
                }
            }
            else
                reString += " " + this.readToStr();

            // length holds the count of unread bytes. If it is positive, the leftovers are listed
            // and consumed one by one. If it is negative, a formatter read beyond the frame.
            if (this.length != 0)
            {
                if (this.length > 0)
                {
                    reString += String.Format(" === {0} byte(s) ignored" + (this.length != 0 ? ":" : ""), this.length);
                    while (this.length > 0)
                        reString += String.Format(" 0x{0:x2}", this.readToUInt8());
                }
                else if (this.length < 0)
                {
                    reString += string.Format(" === {0} bytes missing, read past end.", this.length);
                }
            }
            
            return reString;
        }
    }

    // -------------------------------------------------------------------------
    class LogRxECHO : Log
    {
        public override string readToStr()
        {
            // ISO-8859-1 maps every byte to exactly one character, so every remaining payload byte
            // appears inside the quotes.
            string reString = " '" + System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(this.bytes, this.start, this.length) + "'";
            // Advancing start by the full length marks the whole payload as consumed.
            this.start += this.length;

            return reString;
        }
    }

    class LogTxECHO : Log
    {
        public override string readToStr()
        {
            string reString = " '" + System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(this.bytes, this.start, this.length) + "'";
            this.start += this.length;

            return reString;
        }
    }

    // -------------------------------------------------------------------------
    class LogRxTEST : Log
    {
        public override string readToStr()
        {
            string reString = "";

            // The first payload byte selects the test command; that command decides how many
            // further bytes are read.
            TestCmd testCmd = (TestCmd)this.readToUInt8();
            reString += string.Format("/{0}(0x{1:x2})", 
                testCmd, 
                (byte)testCmd);
            
            switch (testCmd)
            {
                case TestCmd.START:
                case TestCmd.PLANNING:
                    reString += " planned";
                    byte mask = this.readToUInt8();
                    reString += string.Format(" mask (0x{0:x2})", mask);
                    // Only the EEPROM bit is known. If the mask has that bit plus any other bit
                    // set, both the component text and "unknown component" are appended.
                    if ((mask & (byte)TestComponent.EEPROM) != 0)
                        reString += string.Format(" component {0}(0x{1:x2})", 
                            TestComponent.EEPROM, 
                            (byte)TestComponent.EEPROM);
                    if ((mask & ~((byte)TestComponent.EEPROM)) != 0)
                        reString += " unknown component";
                    break;

                case TestCmd.STATE:
                    reString += " planned";
                    mask = this.readToUInt8();
                    reString += string.Format(" mask (0x{0:x2})", mask);
                    if ((mask & (byte)TestComponent.EEPROM) != 0)
                        reString += string.Format(" component {0}(0x{1:x2})", 
                            TestComponent.EEPROM, 
                            (byte)TestComponent.EEPROM);
                    if ((mask & ~((byte)TestComponent.EEPROM)) != 0)
                        reString += " unknown component";

                    // STATE carries two more bytes after the mask: the component currently under
                    // test and its progress in percent.
                    TestComponent nowTesting = (TestComponent)this.readToUInt8();
                    reString += string.Format(" now testing {0}(0x{1:x2})", 
                        nowTesting,
                        (byte)nowTesting);
                    byte progress = this.readToUInt8();
                    reString += String.Format(" {0}%", progress);
                    break;

                case TestCmd.RESULT:
                    reString += " success";
                    mask = this.readToUInt8();
                    reString += string.Format(" mask (0x{0:x2})", mask);
                    if ((mask & (byte)TestComponent.EEPROM) != 0)
                        reString += string.Format(" component {0}(0x{1:x2})", 
                            TestComponent.EEPROM, 
                            (byte)TestComponent.EEPROM);
                    if ((mask & ~((byte)TestComponent.EEPROM)) != 0)
                        reString += " unknown component";
                    break;

                // An unknown command reads no further bytes, so its remaining payload is printed
                // by Log.readToStr as ignored bytes.
                default:
                    reString += " unknown command";
                    break;
            }
            
            return reString;
        }
    }

    class LogTxTEST : Log
    {
        public override string readToStr()
        {
            string reString = "";
            // Unlike the receive side, sent TEST frames are not told apart by command: a mask byte
            // is always read after the command byte.
            TestCmd testCmd = (TestCmd)this.readToUInt8();
            reString += string.Format("/{0}(0x{1:x2})", 
                testCmd, 
                (byte)testCmd);
            
            reString += " planned";
            byte mask = this.readToUInt8();
            reString += string.Format(" mask (0x{0:x2})", mask);
            if ((mask & (byte)TestComponent.EEPROM) != 0)
                reString += string.Format(" component {0}(0x{1:x2})", 
                    TestComponent.EEPROM, 
                    (byte)TestComponent.EEPROM);
            if ((mask & ~((byte)TestComponent.EEPROM)) != 0)
                reString += " unknown component";
            
            return reString;
        }
    }
}
