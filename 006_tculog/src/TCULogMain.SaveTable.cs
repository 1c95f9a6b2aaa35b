/*
 * Exports the rows of dataSet.logs to a tab-separated text file the user picks, and disposes the
 * form's components. The save handler writes one header line, then one line per row with number,
 * timestamp, the text from getLogString, and index and info fields formatted by Converter.int2hex.
 */
namespace tcu_log
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using Converter = dravivio.DRAVIVIO;

	public partial class TCULogMain : System.Windows.Forms.Form
	{
		private void btn_save_table_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "*.txt|*.txt";
			// Cancelling the dialog writes nothing.
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if(File.Exists(saveFileDialog1.FileName))
				{
					File.Delete(saveFileDialog1.FileName);
				}
				StreamWriter outFile=null;
				try
				{
					outFile = new StreamWriter(saveFileDialog1.FileName);
					String lnData = "Nummer\tZeit\tLog-Idx\tName\tFz.\tLB\tHB\tMB\tTB";
					outFile.WriteLine(lnData);
					foreach (AppDataSet.logsRow row in dataSet.logs.Rows)
					{
						lnData = row.no.ToString();
						// Milliseconds follow a colon rather than a dot.
						lnData += "\t"+row.time.ToString("yyyy.MM.dd HH:mm:ss:fff");
						lnData += "\t"+Converter.int2hex(row.index, Converter.TABTYP.WORD, false);
						lnData += "\t"+getLogString(row.index);
						lnData += "\t"+row.FzModNr.ToString();
						lnData += "\t"+Converter.int2hex(row.LB_Info, Converter.TABTYP.WORD, false);
						lnData += "\t"+Converter.int2hex(row.HB_Info, Converter.TABTYP.WORD, false);
						lnData += "\t"+Converter.int2hex(row.MB_Info, Converter.TABTYP.WORD, false);
						lnData += "\t"+Converter.int2hex(row.TB_Info, Converter.TABTYP.WORD, false);
                        outFile.WriteLine(lnData);
					}
				}
				finally
				{
					// outFile stays null if the StreamWriter constructor throws, so this check
					// avoids a second exception hiding the first.
					if(outFile!=null)
						outFile.Close();
				}
			}
		}

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true, not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
