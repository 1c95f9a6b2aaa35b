/*
 * Holds the XML-persisted configuration and data shapes for the service, and decodes raw byte
 * frames into named, typed values. A Configuration holds GroupConfig entries whose items are
 * ValueConfig or BlockConfig, each carrying a DATATYPE. The Length properties sum getTypeSize over
 * that tree to size a group's frame. GroupData walks the same tree in list order, reading each
 * value from a byte array through one position counter passed by ref, so item order in the
 * configuration must equal field order in the data. loadConfig, saveConfig and stringToParams move
 * these and the MQTT, vehicle, asset and message classes to and from XML with XmlSerializer,
 * catching and logging file and parse errors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace MCUService
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the derived CfgItem types held in group item
    /// lists, tagging each element with its concrete type.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ValueConfig))]
    [XmlInclude(typeof(BlockConfig))]
    [XmlInclude(typeof(GroupConfig))]
    public class Configuration
    {
        /// <summary>
        /// Default data-configuration path, built under the machine-wide application data folder
        /// shared by all users plus a vendor subfolder; the backslash separators tie it to Windows
        /// paths.
        /// </summary>
        public static String defaultDataConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VALVIMEX Automatisierungstechnik GmbH\\PreMainDataCfg.cfg";

        /// <summary>
        /// Default path for the MQTT options that C_mqtt_options.save writes, in the same folder as
        /// the data configuration.
        /// </summary>
        public static String defaultMQTTConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VALVIMEX Automatisierungstechnik GmbH\\defaultMQTTConfig.cfg";

        /// <summary>
        /// Top-level groups; each GroupConfig describes one frame layout that GroupData decodes.
        /// </summary>
        public List<GroupConfig> groups = new List<GroupConfig>();

        /// <summary>
        /// Deserializes an object of the given type from an XML file. It returns null without
        /// logging when the file is missing, and returns null after logging the message when
        /// opening or parsing fails, so callers must cast the result and check it for null.
        /// </summary>
        public static object loadConfig(string filename, Type type)
        {
            object deserializedObject = null;
            if (File.Exists(filename) == false)
            {
                return deserializedObject;
            }

            FileStream fileStream = null;
            try
            {
                XmlSerializer deserializer = new XmlSerializer(type);
                fileStream = new FileStream(filename, FileMode.Open);
                fileStream.Position = 0;
                deserializedObject = deserializer.Deserialize(fileStream);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {

                // Closing in finally releases the file handle whether deserialization succeeded or
                // threw.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return deserializedObject;
        }

        /// <summary>
        /// Writes the object as XML to filename, creating the directory first if needed. Failures
        /// are caught, not thrown: the message goes to the console, and also to a dialog when the
        /// process is interactive.
        /// </summary>
        public static void saveConfig(string filename, object myConfig, Type type)
        {
            FileStream fileStream = null;

            try
            {
                String directoryName = Path.GetDirectoryName(filename);
                if (Directory.Exists(directoryName) == false)
                {
                    Directory.CreateDirectory(directoryName);
                }

                // The existing file is deleted because FileMode.OpenOrCreate does not truncate;
                // writing shorter XML over a longer file would otherwise leave old bytes at its
                // end.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }

                fileStream = new FileStream(filename, FileMode.OpenOrCreate);
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(fileStream, myConfig);
            }
            catch (Exception ex)
            {
                // Closing here and setting the reference to null keeps the finally block from
                // closing the stream a second time.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
                // Environment.UserInteractive is false when the process runs as a Windows service,
                // so no dialog is shown there.
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(ex.Message, "File write error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

        }

        /// <summary>
        /// Deserializes an object from XML text and returns defaultObject if parsing fails, giving
        /// callers a usable fallback instead of null. A null objectData makes StringReader throw
        /// inside the try, which also yields defaultObject. The XmlSerializer is built before the
        /// try, so an exception from its constructor reaches the caller.
        /// </summary>
        public static object stringToParams(String objectData, Type type, object defaultObject)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            object result = defaultObject;
            try
            {
                using (TextReader reader = new StringReader(objectData))
                {
                    result = serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Encodings a configured value can have in a frame; getTypeSize, fitByType, multiplyValue,
        /// getSystemType, doubleFromObject and valueFromArray each switch over these, so a new
        /// member needs a case in each of them.
        /// </summary>
        public enum DATATYPE {
            None,
            Byte_Unsigned,
            Signed_Byte,
            Unsigned_Int_2_BYTE,
            Signed_Int_2_BYTE,
            Unsigned_Int_3_Byte,
            Signed_Int_3_Byte,
            Unsigned_Int_4_Byte,
            Signed_Int_4_Byte,
            Float_2_BYTE, 
            Float_4_BYTE,
            Time_4_BYTE,
            Time_6_BYTE,
            BV_4_BYTE,
            BV_Time_6_BYTE,
        }

        /// <summary>
        /// Returns the number of bytes a type occupies in a frame; the Length properties add these
        /// up to size a group. Example: Time_6_BYTE gives 6 and Float_2_BYTE gives 2. Every member
        /// has a case, so the trailing return of 1 is reached only for an integer cast to DATATYPE
        /// outside the enum.
        /// </summary>
        public static int getTypeSize(DATATYPE type)
        {
            switch (type)
            {
                case DATATYPE.None: return 0;

                case DATATYPE.Byte_Unsigned:
                case DATATYPE.Signed_Byte:
                    return 1;

                case DATATYPE.Unsigned_Int_2_BYTE:
                case DATATYPE.Signed_Int_2_BYTE:
                case DATATYPE.Float_2_BYTE:
                    return 2;

                case DATATYPE.Signed_Int_3_Byte:
                case DATATYPE.Unsigned_Int_3_Byte:
                    return 3;

                case DATATYPE.Unsigned_Int_4_Byte:
                case DATATYPE.Signed_Int_4_Byte:
                case DATATYPE.Float_4_BYTE:
                case DATATYPE.Time_4_BYTE:
                case DATATYPE.BV_4_BYTE:
                    return 4;

                case DATATYPE.Time_6_BYTE:
                case DATATYPE.BV_Time_6_BYTE:
                    return 6;
            }

            return 1;
        }

        /// <summary>
        /// Converts a value to double through the dravivio parse helper whose name matches the
        /// type's width and sign. None, the Time types and the BV types have no case of their own
        /// and go through parse2byte.
        /// </summary>
        public static double fitByType(object value, DATATYPE type)
        {
            switch (type)
            {
                case DATATYPE.None: return dravivio.DRAVIVIO.parse2byte(value);
                case DATATYPE.Byte_Unsigned: return dravivio.DRAVIVIO.parse2byte(value);
                case DATATYPE.Signed_Byte: return dravivio.DRAVIVIO.parse2sbyte(value);
                case DATATYPE.Unsigned_Int_2_BYTE: return dravivio.DRAVIVIO.parse2ushort(value);
                case DATATYPE.Signed_Int_2_BYTE: return dravivio.DRAVIVIO.parse2short(value);
                case DATATYPE.Float_2_BYTE:
                case DATATYPE.Float_4_BYTE:
                    return dravivio.DRAVIVIO.parse2float(value);
                case DATATYPE.Signed_Int_3_Byte:
                case DATATYPE.Signed_Int_4_Byte:
                    return dravivio.DRAVIVIO.parse2int(value);
                case DATATYPE.Unsigned_Int_3_Byte:
                case DATATYPE.Unsigned_Int_4_Byte:
                    return dravivio.DRAVIVIO.parse2uint(value);
            }
            return dravivio.DRAVIVIO.parse2byte(value);
        }

        /// <summary>
        /// Base for configuration entries: display name, unit, scaling factor, type, warning and
        /// alert thresholds, and display flags. The fields are public so that XmlSerializer writes
        /// each one.
        /// </summary>
        public class CfgItem
        {
            public String name = "New Item";
            public String unit = "";
            public double factor = 1.0;
            public DATATYPE customType = DATATYPE.None;
            public double warning = 0;
            public double alert = 0;
            public bool showMain = false;
            public bool showDetail = false;
            public bool show_x = false;
            public bool show_y = false;
            public bool use_factor = false;
            public bool show_thresholds = false;

            /// <summary>
            /// Writes name, type name and unit into the first three cells, so the row needs at
            /// least three cells. The type text is the DATATYPE member name, which typeFromStr maps
            /// back.
            /// </summary>
            public void ToGridRow(DataGridViewRow row)
            {
                row.Cells[0].Value = name;
                row.Cells[1].Value = customType.ToString();
                row.Cells[2].Value = unit;
            }

            /// <summary>
            /// Number of frame bytes the entry occupies; the base entry takes none, and subclasses
            /// override it.
            /// </summary>
            public virtual int Length { get { return 0; } }
        }

        /// <summary>
        /// A named container of items, which may be values, blocks or further groups.
        /// </summary>
        [Serializable]
        public class GroupConfig : CfgItem
        {            
            public List<CfgItem> items = new List<CfgItem>();
            /// <summary>
            /// A public parameterless constructor is required for XmlSerializer to create the
            /// object when reading.
            /// </summary>
            public GroupConfig()
            {
            }
            
            public GroupConfig(string name)
            {
                this.name = name;
            }
            /// <summary>
            /// Sums the item lengths, recursing through nested groups. Example: a group holding a
            /// Float_4_BYTE value and a Signed_Int_2_BYTE value gives 4 + 2 = 6; an empty group
            /// gives 0.
            /// </summary>
            public override int Length 
            { 
                get
                {
                    int result = 0;
                    foreach (CfgItem item in items)
                    {
                        result += item.Length;
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Scales value by factor and casts the product to the CLR type used for the DATATYPE.
        /// Integer casts truncate toward zero: 12.7 × 1.0 as Byte_Unsigned gives 12, and −3.9 as
        /// Signed_Byte gives −3. Both float types stay double. The Time types return value
        /// unchanged and unscaled. The BV types and any value outside the enum fall back to the
        /// byte cast.
        /// </summary>
        public static object multiplyValue(  DATATYPE type, double factor, object value)
        {
            switch (type)
            {
                case DATATYPE.None: return ((byte)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Byte_Unsigned: return ((byte)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Signed_Byte: return ((sbyte)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Unsigned_Int_2_BYTE: return ((ushort)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Signed_Int_2_BYTE: return ((short)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Float_2_BYTE: return ((double)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Float_4_BYTE: return ((double)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Signed_Int_3_Byte: return ((int)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Signed_Int_4_Byte: return ((int)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Unsigned_Int_3_Byte: return ((uint)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Unsigned_Int_4_Byte: return ((uint)(dravivio.DRAVIVIO.parse2double(value) * factor));
                case DATATYPE.Time_4_BYTE:
                case DATATYPE.Time_6_BYTE:
                    return value;
            }
            return ((byte)(dravivio.DRAVIVIO.parse2double(value) * factor));
        }

        /// <summary>
        /// Maps a DATATYPE to the CLR type its values are held in. Both float widths map to double,
        /// Time_4_BYTE to uint, Time_6_BYTE to DateTime and both BV types to string; anything else
        /// falls back to byte.
        /// </summary>
        public static System.Type getSystemType(DATATYPE type)
        {
            switch (type)
            {
                case DATATYPE.None: return typeof(byte);
                case DATATYPE.Byte_Unsigned: return typeof(byte);
                case DATATYPE.Signed_Byte: return typeof(sbyte);
                case DATATYPE.Signed_Int_2_BYTE: return typeof(short);
                case DATATYPE.Unsigned_Int_2_BYTE: return typeof(ushort);
                case DATATYPE.Float_2_BYTE: return typeof(double);
                case DATATYPE.Float_4_BYTE: return (typeof(double));
                case DATATYPE.Signed_Int_3_Byte: return (typeof(int));
                case DATATYPE.Signed_Int_4_Byte: return (typeof(int));
                case DATATYPE.Unsigned_Int_3_Byte: return typeof(uint);
                case DATATYPE.Unsigned_Int_4_Byte: return typeof(uint);
                case DATATYPE.Time_4_BYTE: return typeof(uint);
                case DATATYPE.Time_6_BYTE: return typeof (DateTime);
                case DATATYPE.BV_4_BYTE: 
                case DATATYPE.BV_Time_6_BYTE:
                    return typeof(String);
            }
            return (typeof(byte));
        }

        /// <summary>
        /// Unboxes s as the CLR type matching the DATATYPE and widens it to double. Unboxing needs
        /// the exact boxed type: a boxed int passed with Signed_Int_2_BYTE throws
        /// InvalidCastException, which is caught and yields 0.0. Null input and the Time and BV
        /// types also give 0.0.
        /// </summary>
        public static double doubleFromObject(object s, DATATYPE type)
        {
            if (s == null)
            {
                return 0.0;
            }

            double result = 0.0;
            try
            {
                switch (type)
                {
                    default: result = 0.0; break;
                    case DATATYPE.None: result = (byte)s; break;
                    case DATATYPE.Signed_Byte: result = (sbyte)s; break;
                    case DATATYPE.Byte_Unsigned: result = (byte)s; break;
                    case DATATYPE.Signed_Int_2_BYTE: result = (short)s; break;
                    case DATATYPE.Unsigned_Int_2_BYTE: result = (ushort)s; break;
                    case DATATYPE.Float_2_BYTE: result = (double)s; break;
                    case DATATYPE.Float_4_BYTE: result = (double)s; break;
                    case DATATYPE.Signed_Int_3_Byte:
                    case DATATYPE.Signed_Int_4_Byte: result = (int)s; break;
                    case DATATYPE.Unsigned_Int_3_Byte:
                    case DATATYPE.Unsigned_Int_4_Byte: result = (uint)s; break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + " cid=0x1010");
                result = 0.0;
            }

            return result;
        }

        /// <summary>
        /// A single typed value whose Length is the size of its customType.
        /// </summary>
        [Serializable]
        public class ValueConfig : CfgItem
        {
            public bool readOnly = false;
            public ValueConfig()
            {
            }
            /// <summary>
            /// readOnly is required, while type and unit are optional; BlockConfig uses this
            /// constructor to preset its sub-values.
            /// </summary>
            public ValueConfig(bool readOnly, DATATYPE customType = DATATYPE.None, string unit = "")
            {
                this.readOnly = readOnly;
                this.customType = customType;
                this.unit = unit;
            }
            public override int Length
            {
                get
                {
                    return getTypeSize(customType);                    
                }
            }
        }

        /// <summary>
        /// A composite entry made of five sub-values, read from a frame in the order average,
        /// maximum, time, position and area.
        /// </summary>
        [Serializable]
        public class BlockConfig : CfgItem
        {
            /// <summary>
            /// midVal and maxVal start with type None, which has size zero. With these defaults a
            /// block's Length is 0 + 0 + 6 + 3 + 1 = 10.
            /// </summary>
            public ValueConfig midVal = new ValueConfig();
            public ValueConfig maxVal = new ValueConfig();
            public ValueConfig maxTime = new ValueConfig(true, DATATYPE.Time_6_BYTE);
            public ValueConfig maxPos = new ValueConfig(true, DATATYPE.Unsigned_Int_3_Byte, "mm");
            public ValueConfig maxArea = new ValueConfig(true, DATATYPE.Byte_Unsigned);
            public BlockConfig()
            {
            }

            /// <summary>
            /// Captions are looked up by key through dravivio.CLang.getCaptionStrings. The time,
            /// position and area captions append the maximum caption in parentheses, as in
            /// "&lt;time caption&gt; (&lt;maximum caption&gt;)". The parameterless constructor
            /// leaves every name at "New Item".
            /// </summary>
            public BlockConfig(string name)
            {
                this.name = name;
                this.midVal.name = dravivio.CLang.getCaptionStrings( "GalbeNix_middle");
                this.maxVal.name = dravivio.CLang.getCaptionStrings( "GalbeNix_maximum");     
                this.maxTime.name = string.Format( "{0} ({1})", dravivio.CLang.getCaptionStrings( "GalbeNix_time"), maxVal.name);
                this.maxPos.name = string.Format( "{0} ({1})", dravivio.CLang.getCaptionStrings( "GalbeNix_position"), maxVal.name);
                this.maxPos.unit = "mm";
                this.maxArea.name = string.Format( "{0} ({1})", dravivio.CLang.getCaptionStrings( "GalbeNix_area"), maxVal.name);
            }
            public override int Length
            {
                get
                {
                    return midVal.Length + maxVal.Length + maxTime.Length + maxPos.Length + maxArea.Length;
                }
            }
        }

        /// <summary>
        /// Matches only the exact, case-sensitive member names that DATATYPE.ToString produces. Any
        /// other text, including "None", null or a different letter case, returns None.
        /// </summary>
        public static DATATYPE typeFromStr( string s)
        {
            switch( s)
            {
                   case "Signed_Byte": return DATATYPE.Signed_Byte;
                    case  "Byte_Unsigned": return DATATYPE.Byte_Unsigned;
                    case  "Signed_Int_2_BYTE": return DATATYPE.Signed_Int_2_BYTE;
                   case  "Unsigned_Int_2_BYTE": return DATATYPE.Unsigned_Int_2_BYTE;
                    case  "Float_2_BYTE": return DATATYPE.Float_2_BYTE; 
                   case  "Float_4_BYTE": return DATATYPE.Float_4_BYTE;
                    case  "Unsigned_Int_3_Byte": return DATATYPE.Unsigned_Int_3_Byte;
                    case  "Signed_Int_3_Byte": return DATATYPE.Signed_Int_3_Byte;
                   case  "Unsigned_Int_4_Byte": return DATATYPE.Unsigned_Int_4_Byte;
                    case  "Signed_Int_4_Byte": return DATATYPE.Signed_Int_4_Byte;
                    case  "Time_4_BYTE": return DATATYPE.Time_4_BYTE;
                    case  "Time_6_BYTE": return DATATYPE.Time_6_BYTE;
                    case  "BV_4_BYTE": return DATATYPE.BV_4_BYTE;
                    case  "BV_Time_6_BYTE": return DATATYPE.BV_Time_6_BYTE;
            }
            return DATATYPE.None;
        }

        /// <summary>
        /// Decoded values for one group of one vehicle, shaped for XML serialization.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(ValueBlock))]
        [XmlInclude(typeof(SingleValue))]
        public class GroupData
        {
            [Serializable]
            public class ValueBlock
            {
                public string Name = "";
                public string Unit = "";
                /// <summary>
                /// Maximum and Average are declared as object so they keep whatever boxed type
                /// valueFromArray produced for the configured type.
                /// </summary>
                public object Maximum = 0;
                public object Average = 0;
                public DateTime TimeStamp = new DateTime();
                public uint Position = 0;
                public byte Segment = 0;
            }

            [Serializable]
            public class SingleValue
            {
                public string Name = "";
                public string Unit = "";
                public object Value = "";
            }

            public string Group;
            public uint VehicleNumber;
            /// <summary>
            /// Both lists stay null until the first value of their kind is added, so consumers must
            /// check them for null.
            /// </summary>
            public List<SingleValue> SingleValues;
            public List<ValueBlock> ValueBlocks;

            /// <summary>
            /// Decodes one group from data starting at pos, and leaves pos just past what was read
            /// so the next group can continue from the same buffer. If fewer than config.Length
            /// bytes remain, only VehicleNumber is set and pos is unchanged. Example: with pos 10,
            /// Length 6 and a 15-byte array, 16 &gt; 15, so nothing is read.
            /// </summary>
            public GroupData(uint vehicle, byte[] data, GroupConfig config, ref int pos)
            {
                VehicleNumber = vehicle;
                if (pos + config.Length > data.Length)
                {
                    return;
                }

                Group = config.name;

                // Items are read strictly in list order. A nested GroupConfig item matches neither
                // check below, so it is skipped and consumes no bytes.
                foreach (CfgItem item in config.items)
                {
                    if (item is ValueConfig)
                    {
                        SingleValue m = new SingleValue();
                        m.Name = item.name;
                        m.Unit = item.unit;
                        m.Value = valueFromArray(data, ref pos, item.customType);
                        if (SingleValues == null)
                        {
                            SingleValues = new List<SingleValue>();
                        }
                        SingleValues.Add(m);                      
                    }
                    if (item is BlockConfig)
                    {
                        BlockConfig block = (BlockConfig)item;
                        ValueBlock val = new ValueBlock();
                        val.Name = block.name;
                        val.Unit = block.unit;
                        val.Average = valueFromArray(data, ref pos, block.midVal.customType);
                        val.Maximum = (valueFromArray(data, ref pos, block.maxVal.customType));
                        // These casts unbox, so the boxed types must match exactly, or an
                        // InvalidCastException escapes the constructor. TimeStamp needs a
                        // DateTime, which the Time_6_BYTE branch returns. Position needs a boxed
                        // uint. Segment needs a boxed byte, which None and Byte_Unsigned produce.
                        val.TimeStamp = (DateTime)valueFromArray(data, ref pos, block.maxTime.customType);
                        val.Position = (uint)(valueFromArray(data, ref pos, block.maxPos.customType));
                        val.Segment = (byte)(valueFromArray(data, ref pos, block.maxArea.customType));
                        if (ValueBlocks == null)
                        {
                            ValueBlocks = new List<ValueBlock>();
                        }
                        ValueBlocks.Add(val);
                    }
                }
            }

            /// <summary>
            /// Reads one value of the given type at pos, advances pos by the bytes consumed and
            /// returns the value boxed. Multi-byte cases advance pos first and pass pos minus the
            /// width as the start offset; each passes true as the last argument to the dravivio
            /// reader.
            /// </summary>
            private object valueFromArray(byte[] array, ref int pos, DATATYPE type)
            {
                switch (type)
                {
                    // None and Byte_Unsigned both read one raw byte.
                    case DATATYPE.None: return array[pos++];
                    // In the default unchecked context this reinterprets the byte as signed, so
                    // 200 becomes −56.
                    case DATATYPE.Signed_Byte: return (sbyte)array[pos++];
                    case DATATYPE.Byte_Unsigned: return (byte)array[pos++];
                    case DATATYPE.Signed_Int_2_BYTE: {
                        pos += 2;
                        return dravivio.DRAVIVIO.ToInt16(array, pos - 2, true);
                    }
                    case DATATYPE.Unsigned_Int_2_BYTE: {
                        pos += 2;
                        return dravivio.DRAVIVIO.ToUInt16(array, pos - 2, true);
                    }
                    case DATATYPE.Float_2_BYTE: {
                        pos += 2;
                        // Floats are rounded, two-byte ones to one decimal and four-byte ones to
                        // two, so 3.14159 becomes 3.1 or 3.14 respectively.
                        return Math.Round(dravivio.DRAVIVIO.ToFloat16(array, pos - 2, true), 1);
                    }
                    case DATATYPE.Float_4_BYTE: {
                        pos += 4;
                        return Math.Round(dravivio.DRAVIVIO.ToSingle(array, pos - 4, true),2);
                    }
                    case DATATYPE.Signed_Int_4_Byte:
                        pos += 4;
                        return dravivio.DRAVIVIO.ToInt32(array, pos - 4, true);
                       
                    case DATATYPE.Unsigned_Int_4_Byte:{
                        pos += 4;
                        return dravivio.DRAVIVIO.ToUInt32(array, pos - 4, true); }

                    case DATATYPE.Signed_Int_3_Byte:{
                        pos += 3;
                        return dravivio.DRAVIVIO.ToInt24(array, pos - 3, true);}

                    case DATATYPE.Unsigned_Int_3_Byte:{
                        pos += 3;
                        return (dravivio.DRAVIVIO.ToUInt24(array, pos - 3, true));}

                    // Time_4_BYTE is returned as the raw unsigned 32-bit reading and is not
                    // converted to a DateTime.
                    case DATATYPE.Time_4_BYTE:{
                        pos += 4;
                        return (dravivio.DRAVIVIO.ToUInt32(array, pos - 4, true));}

                    case DATATYPE.Time_6_BYTE:{
                        pos += 6;
                        DateTime ret = dravivio.DRAVIVIO.ToDateTime48(array, pos - 6, true);
                        // Decoded times earlier than DateTime.MinValue plus 1000 years are raised
                        // to that value, so very early or unset readings come out as this floor.
                        DateTime now = new DateTime();
                        now = now.AddYears(1000);
                        if (ret < now)
                        {
                            ret = now;
                        }
                        return ret;
                    }

                    // Builds text from the four bytes in reverse order. Only the character at
                    // index 1 of the hex text of the last byte is kept, followed by the hex of the
                    // third and second bytes, an underscore, and the hex of the first byte.
                    case DATATYPE.BV_4_BYTE: {
                        pos += 4;
                        string version = dravivio.DRAVIVIO.int2hex( array[pos - 1], dravivio.DRAVIVIO.TABTYP.HEX_BIG, false).Substring(1, 1); ;
                        version += dravivio.DRAVIVIO.int2hex(array[pos - 2], dravivio.DRAVIVIO.TABTYP.HEX_BIG, false);
                        version += dravivio.DRAVIVIO.int2hex(array[pos - 3], dravivio.DRAVIVIO.TABTYP.HEX_BIG, false);
                        version = version + "_" + dravivio.DRAVIVIO.int2hex(array[pos - 4], dravivio.DRAVIVIO.TABTYP.HEX_BIG, false);
                        return version;                        
                                }


                    // Reads at the unadvanced pos and advances by 6 afterwards. The zero-padded
                    // text takes its four-digit year from bytes 4 and 5 through ToUInt16, then
                    // month, day, hour and minute from bytes 3, 2, 1 and 0.
                    case DATATYPE.BV_Time_6_BYTE: {
                        String ret = String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}", dravivio.DRAVIVIO.ToUInt16(array, pos + 4, true), array[pos + 3], array[pos + 2], array[pos + 1], array[pos]);
                        pos += 6;
                        return ret;
                    }

                }

                // Integers cast to DATATYPE outside the enum consume one byte.
                return array[pos++];
            }
        }

        /// <summary>
        /// MQTT connection, last-will and topic settings, persisted as XML at defaultMQTTConfig by
        /// save.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(C_topic))]
        public class C_mqtt_options
        {
            public string HostName = "10.12.34.93";
            public ushort Port = 1883;
            public string UserName = "";
            public string Password = "";
            public byte SslTslProtocol = (byte)3;
            public bool RetainedMessages;
            public bool WillRetain;
            public byte WillQosLevel;
            public bool WillFlag;
            public uint KeepAliveInterval = 60;
            public ushort KeepAlivePeriod;
            public bool CleanSession = true;
            /// <summary>
            /// The default parameter topic follows the same segment layout as C_topic.topicString,
            /// with SETTINGS as the subtype segment.
            /// </summary>
            public string ParameterTopic = "ORG/DIV/D/SITE/JSON/0/INTEGRA/0500/MCU/RB_/XXX/SETTINGS/V1";
            public string MqttSslProtocol = "MqttSslProtocols.None";
            public String WillMessage = "{\"Publisher\":\"Offline\"}";
            /// <summary>
            /// By default the topics differ only in subtyp, which the constructor argument sets.
            /// </summary>
            public C_topic OnlineTopic = new C_topic("ONLINE");
            public C_topic AssetTopic = new C_topic("ASSET");
            public C_topic CycleTopic = new C_topic("CYCLE");
            public C_topic MessagesTopic = new C_topic("MESSAGE");
            public C_topic OfflineTopic = new C_topic("OFFLINE");
            public C_topic WillTopic = new C_topic("LASTWILL");

            /// <summary>
            /// Errors while writing are handled and reported inside saveConfig rather than thrown
            /// here.
            /// </summary>
            public void save()
            {
                Configuration.saveConfig(defaultMQTTConfig, this, typeof (C_mqtt_options));
            }
            public class C_topic
            {

                /// <summary>
                /// Joins the ten segments with "/" and upper-cases the result. Replace collapses
                /// the "//" left by one empty segment, but it makes a single pass, so two adjacent
                /// empty segments still leave "//". With the defaults and subtyp "ASSET" the result
                /// is ORG/DIV/D/SITE/JSON/0/INTEGRA/0500/MCU/RB_/XXX/ASSET/V1.
                /// </summary>
                public String topicString
                {
                    get
                    {
                        return (root + "/" + format + "/" + compressed + "/" + standard + "/" + plant_id + "/" + unique_id + "/" + typ + "/" + typ_version + "/" + subtyp + "/" + version).Replace("//", "/").ToUpper();
                    }
                }
                /// <summary>
                /// QoS starts at 0 and enable at true for each topic.
                /// </summary>
                public byte QoS;
                public bool enable = true;

                public String root = "ORG/DIV/D/SITE";
                public String format = "JSON";
                public String compressed = "0";
                public String standard = "INTEGRA";
                public String plant_id = "0500";
                public String unique_id = "MCU";
                public String typ = "RB_";
                public String typ_version = "XXX";
                public String subtyp = "ASSET";
                public String version = "V1";

                /// <summary>
                /// A parameterless constructor for XmlSerializer; it leaves subtyp at its field
                /// default.
                /// </summary>
                public C_topic()
                {
                }
                public C_topic(String subtyp)
                {
                    this.subtyp = subtyp;
                }
            }
        }
        /// <summary>
        /// Command and status bytes, segment, distance, error code and per-axis readings of one
        /// vehicle, shaped for XML serialization.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(C_axis))]
        public class C_Vehicle
        {
            public uint Number;
            public byte Command_A;
            public byte Command_B;
            public byte Command_C;
            public byte Command_D;
            public byte Status_A;
            public byte Status_B;
            public byte Status_C;
            public byte Status_D;
            public uint Segment;
            public uint Distance;
            public uint Error;
            /// <summary>
            /// Axes starts empty and holds one entry per axis reading.
            /// </summary>
            public List<C_axis> Axes = new List<C_axis>();

            public class C_axis
            {
                public uint Axis;
                public double Frequency;
                public double Current;
                public Int64 Position;
            }
        }

        /// <summary>
        /// Device identity fields, each "unknown" until it is assigned.
        /// </summary>
        [Serializable]
        public class C_ASSET
        {
            public String PNDeviceName = "unknown";
            public String HostName = "unknown";
            public String Ip = "unknown";
            public String SerialNumber = "unknown";
            public String OrderNumber = "unknown";
            public String Firmware = "unknown";
            public String HardwareRevision = "unknown";
            public String Manufacturer = "unknown";
        }

        /// <summary>
        /// One message record, with its text in two languages.
        /// </summary>
        [Serializable]
        [XmlInclude(typeof(C_Message_Text))]
        public class C_Message
        {
            public class C_Message_Text
            {
                public String de_DE = "";
                public String en_US = "";
            }

            public ushort Vehicle_No = 0;
            public ushort Message_Id = 0;
            /// <summary>
            /// The timestamp is taken when the object is constructed, so a deserialized message
            /// without a TimeStamp element keeps the time it was read.
            /// </summary>
            public DateTime TimeStamp = DateTime.Now;
            public String PNDeviceName = "unknown";
            public String Message_Type = "";
            public String Message_Id_Hex = "00h";
            public C_Message_Text Message_Text = new C_Message_Text();       
        }
    }
}
