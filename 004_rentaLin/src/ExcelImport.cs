/*
 * Asks the user for an Excel file, loads it with ExcelLibrary and copies texts from each worksheet
 * into the text column of DS segments, matching rows by the position number in the neighbouring
 * cell. Unmatched non-empty texts are logged as warnings, and an error on any sheet ends the
 * import with false, keeping what earlier sheets already wrote.
 */
using System;
using System.Windows.Forms;
using dravivio;
using System.Reflection;
using System.Data.OleDb;
using System.Drawing;
using ExcelLibrary.SpreadSheet;


namespace rentaLin
{
    class ExcelImport
    {
        DS dS;
        ConsoleWrite logWrite;
        /// <summary>
        /// Starts as an empty workbook and is replaced by Open when loading succeeds.
        /// </summary>
        Workbook xlWorkBook = new Workbook();

        public ExcelImport(DS dSet, ConsoleWrite log)
        {
            dS = dSet;
            logWrite = log;
        }
        public bool exec(ToolStripProgressBar pb)
        {
            object misValue = Missing.Value;
            if (!Open())
            {
                logWrite("msg_0042", null, Color.Red, true, true);
                return false;
            }

            pb.Visible = true;
            // Maximum is 84 per sheet: 42 rows (7 to 48) times two pairs, with one PerformStep
            // each.
            pb.Maximum = xlWorkBook.Worksheets.Count * 84;
            pb.Value = 0;

            int pos = 0;
            string text = "";
            foreach (Worksheet xlWorkSheet in xlWorkBook.Worksheets)
            {
                try
                {
                    for (int i = 7; i < 49; i++)
                    {
                        Row xlWorkRow = xlWorkSheet.Cells.GetRow(i);
                        // j takes the values FirstColIndex+1 and FirstColIndex+4; each holds a
                        // position number and the column after it the text.
                        for (int j = xlWorkRow.FirstColIndex + 1; j <= xlWorkRow.FirstColIndex + 4; j += 3)
                        {
                            pos = DRAVIVIO.parse2int(xlWorkRow.GetCell(j).Value);
                            text = xlWorkRow.GetCell(j + 1).StringValue;
                            // Every segment whose pos_pt equals the number gets the text, so one
                            // cell can update several rows.
                            var R = dS.segments.Select("pos_pt = " + pos.ToString());
                            if (R.Length == 0 && text != "")
                                logWrite("msg_0050", new object[] { xlWorkBook.Worksheets.IndexOf(xlWorkSheet) + 1, pos, text }, Color.OrangeRed, true, true);
                            foreach (System.Data.DataRow r in R)
                                r["text"] = text;
                            pb.PerformStep();
                        }
                    }

                }
                catch (Exception exc)
                {
                    logWrite("msg_0000", new object[] { exc.Message+" cid=0x0801" }, Color.Red, true, true);
                    return false;
                }
            }


            return true;
        }
        /// <summary>
        /// Returns false when the dialog is cancelled or loading throws; exec then also logs
        /// msg_0042.
        /// </summary>
        private bool Open()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel (*.xls*)|*.xls*";
            if (DialogResult.OK != dialog.ShowDialog()) return false;
            try
            {
                xlWorkBook = Workbook.Load(dialog.FileName);
            }
            catch (Exception exc)
            {
                logWrite("msg_0000", new object[] { exc.Message+" cid=0x0802" }, Color.Red, true, true);
                return false;
            }
            return true;
        }
    }
}
