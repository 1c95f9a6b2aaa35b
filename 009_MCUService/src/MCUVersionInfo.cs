/*
 * Keeps an MCU version string and BV tag, and reads and writes them as an XML file. Loading
 * returns default values when the file is missing or cannot be read. Saving replaces the file and
 * shows an error dialog only in interactive sessions.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace MCUService
{
    /// <summary>
    /// MCU app version info. This classs is xml serialized to file
    /// </summary>
    [Serializable]
    public class MCUVersionInfo
    {
        public string version = "0.0.0";
        public string BV = "00000_00";

        public MCUVersionInfo()
        {
        }

        public string ToString()
        {
            // With the defaults this gives "v0.0.0 (BV00000_00)".
            return 'v' + version + " (BV" + BV + ")";
        }

        static public MCUVersionInfo loadParams(string filename)

        {
            FileStream myReader = null;
            MCUVersionInfo myParams = new MCUVersionInfo();
            if (!File.Exists(filename))
            {
                // A missing file gives the default instance rather than null.
                return myParams;
            }
            try
            {
                var serializer = new XmlSerializer(typeof(MCUVersionInfo));
                myReader = new FileStream(filename, FileMode.Open);
                myReader.Position = 0;
                // If deserialization throws, myParams is still the default instance created above.
                myParams = (MCUVersionInfo)serializer.Deserialize(myReader);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                if (myReader != null)
                    myReader.Close();
            }
            return myParams;
        }
        static public void saveParams(string filename, MCUVersionInfo myParams)
        {
            FileStream myWriter = null;
            try
            {
                // FileMode.Create empties an existing file before the new XML is written.
                myWriter = new FileStream(filename, FileMode.Create);
                var serializer = new XmlSerializer(typeof(MCUVersionInfo));
                // Holding the instance's lock while writing makes other code that locks the same
                // object wait until the write is done.
                lock (myParams)
                {
                    serializer.Serialize(myWriter, myParams);
                }
            }
            catch (Exception e)
            {
                if (Environment.UserInteractive)
                    MessageBox.Show(e.Message, "File write error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                if (myWriter != null)
                    myWriter.Close();
            }
        }
    }
}
