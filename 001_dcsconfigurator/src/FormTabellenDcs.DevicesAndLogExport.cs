/*
 * Prints the DCS list and the device list page by page, saves and loads the device UUID list as a
 * plain text file, and keeps that list checked and corrected. It also exports the log box to a
 * file, can then reset log read values on the DCS, and starts the tasks that read the log. Each
 * PrintPage call continues from a shared next-line index, which is reset to zero after the last
 * page. The last export/import paths are kept in the current user's registry. Edits to the device
 * list set pars.changed and rerun device_Validated.
 */
using System;
using fb_configurator;
using utility;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using dravivio;
using Microsoft.Win32;

namespace dcs_configurator
{
  public partial class FormTabellenDcs : Form
  {
    /// <summary>
    /// Runs once per printed page of rtf_dcs_list. printDocumentDcsNextLine keeps its value between
    /// calls, so each page starts where the previous page stopped.
    /// </summary>
    private void printDocumentDcs_PrintPage(object sender, PrintPageEventArgs ev)
    {
      float linesPerPage = 0;
      float yPos = 0;
      int count = 0;
      float leftMargin = ev.MarginBounds.Left;
      float topMargin = ev.MarginBounds.Top;
      string[] lines = rtf_dcs_list.Lines;
      string footer = string.Format(tl8("{0} - gedruckt {1:yyyy-MM-dd}", "print"), Path.GetFileName(xmlfile), DateTime.Now);
      // The footer rectangle is two font lines tall, so the footer may fill up to twice the margin
      // width, minus ten 'm' widths of slack. Each pass removes the character at index 30, keeping
      // the start of the file name and the date at the end.
      while (2 * ev.MarginBounds.Width < ev.Graphics.MeasureString(footer, printFontDcs).Width + 10 * ev.Graphics.MeasureString("m", printFontDcs).Width)
      {
        footer = footer.Remove(30, 1);
      }
      // Three lines are held back for the rule and the two-line footer. Example: a margin height
      // of 900 and a line height of 15 give 60 - 3 = 57 lines.
      linesPerPage = ev.MarginBounds.Height / printFontDcs.GetHeight(ev.Graphics) - 3;

      while (count < linesPerPage && printDocumentDcsNextLine < lines.Length)
      {
        yPos = topMargin + (count * printFontDcs.GetHeight(ev.Graphics));
        // The post-increment moves the shared index forward, so the next page continues from the
        // following line.
        ev.Graphics.DrawString(lines[printDocumentDcsNextLine++], printFontDcs, Brushes.Black, leftMargin, yPos, new StringFormat());
        count++;
      }
      // The footer position comes from the page size, not from the lines printed, so it sits at
      // the same height on every page. Using the example above, y1 = top + 58 * 15 = top + 870,
      // and the 30-unit footer ends exactly at the bottom margin.
      count = (int) linesPerPage+1;
      float x1 = leftMargin;
      float y1 = topMargin + (count * printFontDcs.GetHeight(ev.Graphics));
      float width1 = ev.MarginBounds.Width;
      float height1 = 2 * printFontDcs.GetHeight(ev.Graphics);
      RectangleF r1 = new RectangleF(x1, y1, width1, height1);
      Pen bluePen = new Pen(Color.Black);
      ev.Graphics.DrawLine(bluePen, x1, y1, x1 + width1, y1);
      StringFormat strFormat = new StringFormat();
      // Far aligns the footer to the right edge, and Near places it at the top of its rectangle,
      // just under the rule.
      strFormat.Alignment = StringAlignment.Far;
      strFormat.LineAlignment = StringAlignment.Near;
      ev.Graphics.DrawString(footer, printFontDcs, Brushes.Black, r1, strFormat);

      if (printDocumentDcsNextLine < lines.Length)
      {
        ev.HasMorePages = true;
      }
      else
      {
        ev.HasMorePages = false;
        // Resetting the index lets the next preview or print start again from the first line.
        printDocumentDcsNextLine = 0;
      }
    }

    //-----  Configuration Tables -----

    private void btn_device_export_Click(object sender, EventArgs e)
    {
      // The import uses the same registry value, so both dialogs open at the device file used
      // last, whether it was saved or loaded.
      string lastFile = (string) Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDeviceExportFile", "");
      try
      {
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.Filter = tl8("DCS devices | *.dcs8dev", "file_filter");
        if ("" == lastFile)
        {
          saveFileDialog1.FileName = "Devices-Export.dcs8dev";
        }
        else
        {
          saveFileDialog1.InitialDirectory = Path.GetDirectoryName(lastFile);
          saveFileDialog1.FileName = Path.GetFileName(lastFile);
        }
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
          lastFile = saveFileDialog1.FileName;
          // The path is stored before the file is written, so it is remembered even if writing
          // fails.
          Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDeviceExportFile", lastFile);
          if (File.Exists(lastFile))
          {
            File.Delete(lastFile);
          }
          // Every line is written, empty ones included, so empty slots in the list come back in
          // the same place on import.
          using (StreamWriter sw = new StreamWriter(lastFile))
          {
            foreach (string line in rtb_device_list.Lines)
            {
              sw.WriteLine(line);
            }
          }
          consoleWrite("Geräte-Liste wurde nach '{0}' gespeichert.", new string[] { lastFile }, Color.Black);
        }
      }
      catch (Exception ex)
      {
        // Any failure in the dialog, the registry or the file write ends up here as a red console
        // line. The Cid value identifies this spot.
        consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3512" }, Color.Red, true);
      }
    }

    /// <summary>
    /// Imports a device file after the user confirms overwriting the list. Non-empty lines that
    /// repeat are dropped, then a summary is shown and the list is checked, with an offer to
    /// correct it.
    /// </summary>
    private void btn_device_import_Click(object sender, EventArgs e)
    {
      string lastFile = (string) Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDeviceExportFile", "");
      try
      {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = tl8("DCS devices | *.dcs8dev", "file_filter");
        if ("" == lastFile)
        {
          openFileDialog1.FileName = "Devices-Export.dcs8dev";
        }
        else
        {
          openFileDialog1.InitialDirectory = Path.GetDirectoryName(lastFile);
          openFileDialog1.FileName = Path.GetFileName(lastFile);
        }
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          // The confirmation comes only after a file has been chosen. Cancel leaves the list and
          // the stored path unchanged.
          DialogResult answer = CLang.tl8dialog("Die Geräteliste wird überschrieben | Überschreiben", "msg_dlg", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
          if (DialogResult.OK == answer)
          {
            lastFile = openFileDialog1.FileName;
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDeviceExportFile", lastFile);
            int dcs8deviceError = 0;
            int errorsRemoved = 0;
            string imported_error = "";
            List<string> imported_list = new List<string>();
            using (StreamReader sr = new StreamReader(lastFile))
            {
              while (!sr.EndOfStream)
              {
                // Duplicates are judged on the trimmed text, and empty lines are always kept.
                // Example: "A", "", "A", "" gives "A", "", "" with errorsRemoved = 1.
                string val = sr.ReadLine().Trim();
                if (("" == val) || !imported_list.Contains(val))
                {
                  imported_list.Add(val);
                }
                else
                {
                  errorsRemoved++;
                  imported_error = imported_error + Environment.NewLine + "   >>> " + val;
                }
                if ("" == val)
                {
                  dcs8deviceError++;
                }
              }
            }
            rtb_device_list.Clear();
            // Marks the configuration as changed, because the whole list has been replaced.
            pars.changed = true;
            rtb_device_list.Lines = imported_list.ToArray();
            rtb_device_list.Select(0, 0);
            string errors = "";
            if (0 != errorsRemoved)
            {
              errors = errors + string.Format(tl8err("{0} doppelte Einträge entfernt {1}."), errorsRemoved, imported_error); 
            }
            // The count is taken from the box's lines, so empty lines are included.
            int countUuid = rtb_device_list.Lines.Length;
            CLang.tl8dialog("Insgesamt {0} Geräte-UUIDs importiert. {1} | Import", "msg_dlg",
                        new string[] { countUuid.ToString(), errors }, MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            tabControl_form.SelectTab(tab_device);
            // When ValidateControls reports a problem, the error text from errorProviderDcs is
            // shown. A result cast to 6 is DialogResult.Yes.
            if (!ValidateControls(rtb_device_list))
            {
              if (6 == (int) CLang.tl8dialog("{0}Entfernen? | Bitte prüfen", "msg_dlg",
                          new string[] { errorProviderDcs.GetError(rtb_device_list) + Environment.NewLine + Environment.NewLine }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
              {
                // Corrects the list first, then validates again so the error marks match the
                // corrected list.
                device_correct();
                device_Validated(sender, e);
              }
            }
            consoleWrite("Geräte-Liste wurde aus '{0}' geladen.", new string[] { lastFile }, Color.Black);
          }
        }
      }
      catch (Exception ex)
      {
        consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3578" }, Color.Red, true);
      }
    }

    /// <summary>
    /// Shows a print preview of the device list. The shared line index is reset before the dialog
    /// opens, so the preview starts at the first line.
    /// </summary>
    private void btn_device_print_Click(object sender, EventArgs e)
    {
      PrintDocument pd = new PrintDocument();
      try
      {
        pd.PrintPage += new PrintPageEventHandler(printDocumentDevices_PrintPage);
        PrintPreviewDialog printPreview = new PrintPreviewDialog();
        printPreview.Document = pd;
        printDocumentDevicesNextLine = 0;
        printPreview.ShowDialog();
      }
      catch (Exception ex)
      {
        CLang.tl8dialog("{0}|Exception", "msg_dlg", new object[] { ex.Message }, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// Works like the DCS page handler, but for rtb_device_list and printDocumentDevicesNextLine.
    /// The line count and footer position use printFontDcs height, while the list lines are spaced
    /// and drawn with printFontDevices.
    /// </summary>
    private void printDocumentDevices_PrintPage(object sender, PrintPageEventArgs ev)
    {
      float linesPerPage = 0;
      float yPos = 0;
      int count = 0;
      float leftMargin = ev.MarginBounds.Left;
      float topMargin = ev.MarginBounds.Top;
      string[] lines = rtb_device_list.Lines;
      string footer = string.Format(tl8("{0} - gedruckt {1:yyyy-MM-dd}", "print"), Path.GetFileName(xmlfile), DateTime.Now);
      while (2 * ev.MarginBounds.Width < ev.Graphics.MeasureString(footer, printFontDcs).Width + 10 * ev.Graphics.MeasureString("m", printFontDcs).Width)
      {
        footer = footer.Remove(30, 1);
      }
      linesPerPage = ev.MarginBounds.Height / printFontDcs.GetHeight(ev.Graphics) - 3;

      while (count < linesPerPage && printDocumentDevicesNextLine < lines.Length)
      {
        yPos = topMargin + (count * printFontDevices.GetHeight(ev.Graphics));
        ev.Graphics.DrawString(lines[printDocumentDevicesNextLine++], printFontDevices, Brushes.Black, leftMargin, yPos, new StringFormat());
        count++;
      }
      count = (int) linesPerPage+1;
      float x1 = leftMargin;
      float y1 = topMargin + (count * printFontDcs.GetHeight(ev.Graphics));
      float width1 = ev.MarginBounds.Width;
      float height1 = 2 * printFontDcs.GetHeight(ev.Graphics);
      RectangleF r1 = new RectangleF(x1, y1, width1, height1);
      Pen bluePen = new Pen(Color.Black);
      ev.Graphics.DrawLine(bluePen, x1, y1, x1 + width1, y1);
      StringFormat strFormat = new StringFormat();
      strFormat.Alignment = StringAlignment.Far;
      strFormat.LineAlignment = StringAlignment.Near;
      ev.Graphics.DrawString(footer, printFontDcs, Brushes.Black, r1, strFormat);

      if (printDocumentDevicesNextLine < lines.Length)
      {
        ev.HasMorePages = true;
      }
      else
      {
        ev.HasMorePages = false;
        printDocumentDevicesNextLine = 0;
      }
    }

    /// <summary>
    /// Builds one error text from three checks: repeated entries, entries longer than 14
    /// characters, and more than 30 lines. It sets that text on both device boxes, copies the list
    /// into rtb_devices_preset, then hands on to configuration_devices_Validated.
    /// </summary>
    private void device_Validated(object sender, EventArgs e)
    {
      string error = "";
      List<string> doubledError = new List<string>();
      string[] devlines = rtb_device_list.Lines;

      // The last line is skipped because no later line could repeat it. IndexOf compares the
      // trimmed value with the raw later lines. Example: "A", "B", "A" finds "A" at index 2, and
      // doubledError lists it only once.
      for (int count = 0; count < devlines.Length - 1; count++)
      {
        string val = devlines[count].Trim();
        if (("" != val) && (-1 != Array.IndexOf(devlines, val, count + 1)) && !doubledError.Contains(val))
        {
          doubledError.Add(val);
        }
      }
      string tmp = "";
      foreach (string s in doubledError)
      {
        tmp = tmp + Environment.NewLine + "   >>> " + s;
      }
      if ("" != tmp)
      {
        error = error + tl8err("Eintrag doppelt in der Liste:") + tmp + Environment.NewLine;
      }

      tmp = "";
      foreach (string line in rtb_device_list.Lines)
      {
        // The length is checked on the untrimmed line, so surrounding spaces count toward the 14.
        if (line.Length > 14)
          tmp = tmp + Environment.NewLine + "   >>> " + line;
      }
      if ("" != tmp)
      {
        error = error + tl8err("Eintrag zu lang:") + tmp + Environment.NewLine;
      }
      // Only more than 30 lines raises this error. A shorter list passes this check.
      if (30 < rtb_device_list.Lines.Length)
      {
        error = error + tl8err("Zu viele Einträge. Exakt 30 Einträge sind erforderlich.") + Environment.NewLine;
      }
      errorProviderDcs.SetError(rtb_device_list, error);

      tmp = "";
      foreach (string line in rtb_device_list.Lines)
      {
        // The preset box gets the same lines, each ended by "\n".
        tmp = tmp + line + "\n";
      }
      // The preset box is written only when its text differs, so an unchanged box is left alone.
      if (rtb_devices_preset.Text != tmp)
        rtb_devices_preset.Text = tmp;
      errorProviderDcs.SetError(rtb_devices_preset, error);

      configuration_devices_Validated(sender, e);
    }

    /// <summary>
    /// Clears later duplicates and entries over 14 characters (after trimming). If the list does
    /// not have exactly 30 lines, it packs the non-empty lines into a 30-slot array. With exactly
    /// 30 lines, cleared entries stay in place as empty lines.
    /// </summary>
    private void device_correct()
    {
      string[] devlines = rtb_device_list.Lines;
      for (int count = 0; count < devlines.Length - 1; count++)
      {
        string val = devlines[count].Trim();
        if ("" != val)
        {
          // Each match found is set to "", so searching again from count + 1 finds the next copy.
          // The loop ends because val is non-empty.
          int i = Array.IndexOf(devlines, val, count + 1);
          while (-1 != i)
          {
            // remove double entries
            devlines[i] = "";
            i = Array.IndexOf(devlines, val, count + 1);
          }
        }
      }
      for (int count = 0; count < devlines.Length; count++)
      {
        if (14 < devlines[count].Trim().Length)
        {
          devlines[count] = "";
        }
      }
      // Example: 34 lines, two of them cleared, leave 32 non-empty lines. The first 30 are kept
      // and the last two are dropped. With fewer non-empty lines, the remaining slots are left
      // unassigned.
      if (30 != devlines.Length)
      {
        string[] newdevlines = new string[30];
        int i1 = 0;
        int i2 = 0;
        while ((i1 < devlines.Length) && (i2 < newdevlines.Length))
        {
          // Comparing with "" leaves lines of only spaces in place as entries.
          if ("" != devlines[i1])
          {
            newdevlines[i2++] = devlines[i1++];
          }
          else
            i1++;
        }
        devlines = newdevlines;
      }
      rtb_device_list.Lines = devlines;
      rtb_device_list.Select(0, 0);
    }

    /// <summary>
    /// Widens the selection to the whole line and copies it into text_device, where it can be
    /// edited and applied with the change button.
    /// </summary>
    private void rtb_device_list_SelectionChanged(object sender, EventArgs e)
    {
      lineselect_list(sender as RichTextBox);
      text_device.Text = (sender as RichTextBox).SelectedText;
    }

    /// <summary>
    /// Selects from the first character of the caret's line up to the next '\n', or to the end of
    /// the text. Example: in "AB\nCD" with SelectionStart 4, s = 3 and n = 5, which selects "CD".
    /// </summary>
    private void lineselect_list(RichTextBox rtb)
    {
      // Mono raises SelectionChanged again on setting the selection here: that nested call does nothing.
      if (0 != suppressSelectionChanged)
        return;
      try
      {
        // The counter goes up before the selection is changed, and finally lowers it even when an
        // exception occurs.
        suppressSelectionChanged++;
        int s = rtb.GetFirstCharIndexFromLine(
                                              rtb.GetLineFromCharIndex(rtb.SelectionStart));
        int n = rtb.Text.IndexOf('\n', rtb.SelectionStart);
        if (-1 == n)
          n = rtb.TextLength;
        rtb.SelectionStart = s;
        rtb.SelectionLength = n - s;
      }
      catch (Exception ex)
      {
        consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x4379" }, Color.Red, true);
      }
      finally
      {
        suppressSelectionChanged--;
      }
    }
    /// <summary>
    /// Nesting depth of lineselect_list. While it is non-zero, further calls return at once.
    /// </summary>
    int suppressSelectionChanged;

    /// <summary>
    /// On Delete, the selected text is removed. If a line break directly follows the selection, it
    /// is removed too, so no empty line is left behind.
    /// </summary>
    private void rtb_device_list_KeyUp(object sender, KeyEventArgs e)
    {
      if (Keys.Delete == e.KeyCode)
      {
        int s = (sender as RichTextBox).SelectionStart + (sender as RichTextBox).SelectionLength;
        if (s == (sender as RichTextBox).Text.IndexOf(Environment.NewLine, s))
        {
          (sender as RichTextBox).SelectionLength += 1;
        }
        // The caret position is saved because assigning Text moves it. It is restored afterwards
        // with no selection.
        int t = (sender as RichTextBox).SelectionStart;
        (sender as RichTextBox).Text = (sender as RichTextBox).Text.Remove((sender as RichTextBox).SelectionStart, (sender as RichTextBox).SelectedText.Length);
        (sender as RichTextBox).SelectionStart = t;
        (sender as RichTextBox).SelectionLength = 0;
        e.Handled = true;
        pars.changed = true;
      }
    }

    /// <summary>
    /// Replaces the selection with the trimmed text, unless that text already exists as a line.
    /// Empty text matches an existing empty line, and in that case nothing changes.
    /// </summary>
    private void btn_device_chg_Click(object sender, EventArgs e)
    {
      string text = text_device.Text.Trim();
      int i = Array.IndexOf(rtb_device_list.Lines, text);
      if (-1 == i)
      {
        rtb_device_list.SelectedText = text;
        // With empty text, the selected content has already been cleared by the assignment above.
        // The text is then rebuilt with the current selection removed, and the caret is put back.
        if (0 == text.Length)
        {
          int st = rtb_device_list.SelectionStart;
          rtb_device_list.Text = rtb_device_list.Text.Remove(rtb_device_list.SelectionStart, rtb_device_list.SelectionLength);
          rtb_device_list.SelectionStart = st;
          rtb_device_list.SelectionLength = 0;
        }
        pars.changed = true;
      }
    }

    /// <summary>
    /// Puts the trimmed text into the first empty line, if the text is not already in the list. If
    /// no line is empty, nothing is added.
    /// </summary>
    private void btn_device_add_Click(object sender, EventArgs e)
    {
      string text = text_device.Text.Trim();
      int i = Array.IndexOf(rtb_device_list.Lines, text);
      if (-1 == i)
      {
        i = Array.IndexOf(rtb_device_list.Lines, "");
        if (-1 != i)
        {
          rtb_device_list.SelectionStart = rtb_device_list.GetFirstCharIndexFromLine(i);
          rtb_device_list.SelectionLength = 0;
          rtb_device_list.SelectedText = text;
          pars.changed = true;
        }
      }
    }

    /// <summary>
    /// Deletes the selected UUIDs after the user confirms. A result cast to 1 is DialogResult.OK.
    /// </summary>
    private void btn_device_del_Click(object sender, EventArgs e)
    {
      if (1 == (int) CLang.tl8dialog("Sind sie sicher, dass Sie die ausgewählten UUIDs aus der Liste löschen möchten? {0} | UUIDs löschen", "msg_dlg",
        new string[] { Environment.NewLine + Environment.NewLine + rtb_device_list.SelectedText }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
      {
        int i = rtb_device_list.SelectionStart+rtb_device_list.SelectionLength;
        // If a '\n' directly follows the selection, it is included, so the deleted lines leave no
        // gap.
        if (i == rtb_device_list.Text.IndexOf('\n', i))
        {
          rtb_device_list.SelectionLength += 1;
        }
        // the selected text's length: Mono's SelectionLength counts a selected line break twice
        rtb_device_list.Text = rtb_device_list.Text.Remove(rtb_device_list.SelectionStart, rtb_device_list.SelectedText.Length);
        pars.changed = true;
      }
    }

    /// <summary>
    /// Every text change, whether typed or assigned in code, revalidates the list and marks the
    /// configuration as changed.
    /// </summary>
    private void rtb_device_list_TextChanged(object sender, EventArgs e)
    {
      device_Validated(sender, e);
      pars.changed = true;
    }

    // ----- LOG -----

    private void btn_log_export_Click(object sender, EventArgs e)
    {
      // Writes the log box to a text file. The user can then have the DCS log reset by copying
      // each chosen category's Wr value into its Rd value and calling logWrite.
      string lastFile = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastLogExportFile", "");
      try
      {
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.Filter = tl8("Textdatei | *.txt", "file_filter");
        if ("" == lastFile)
        {
          saveFileDialog1.FileName = "Log-Export.txt";
        }
        else
        {
          saveFileDialog1.InitialDirectory = Path.GetDirectoryName(lastFile);
          saveFileDialog1.FileName = Path.GetFileName(lastFile);
        }
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
          lastFile = saveFileDialog1.FileName;
          Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastLogExportFile", lastFile);
          if (File.Exists(lastFile))
          {
            File.Delete(lastFile);
          }
          using (StreamWriter sw = new StreamWriter(lastFile))
          {
            foreach (string line in rtb_log.Lines)
            {
              sw.WriteLine(line);
            }
          }
          consoleWrite("Log-Liste wurde nach '{0}' gespeichert.", new string[] { lastFile }, Color.Black);
          if (DialogResult.Yes == CLang.tl8dialog("Die Log-Einträge wurden exportiert. Möchten Sie sie vom DCS entfernen? | Vom DCS entfernen", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
          {
            // In log_mode 0 the three categories err, pih and dia are handled. In log_mode 1 only
            // dia is handled. Checking "all" counts as every category being checked.
            if (0 == dcs.config.log_mode)
            {
              if (check_log_all.Checked || check_log_error_event.Checked)
              {
                dcs.config.log_errRd = dcs.config.log_errWr;
              }
              if (check_log_all.Checked || check_log_praev_ih.Checked)
              {
                dcs.config.log_pihRd = dcs.config.log_pihWr;
              }
              if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
              {
                dcs.config.log_diaRd = dcs.config.log_diaWr;
              }
            }
            else if (1 == dcs.config.log_mode)
            {
              if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
              {
                dcs.config.log_diaRd = dcs.config.log_diaWr;
              }
            }
            // The console line is printed only when logWrite returns true.
            if (logWrite("man", -1, "", -1, -1, -1, -1))
            {
              consoleWrite("Log-Einträge vom DCS entfernt.", null, Color.Black);
            }
          }
        }
      }
      catch (Exception ex)
      {
        consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3833" }, Color.Red, true);
      }
    }

    /// <summary>
    /// Same as the text export, but with its own registry value and a .csv filter. The log lines
    /// are written unchanged.
    /// </summary>
    private void btn_log_export_csv_Click(object sender, EventArgs e)
    {
      string lastFile = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastLogCsvExportFile", "");
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();
      try
      {
        saveFileDialog1.Filter = tl8("CSV file | *.csv", "file_filter");
        if ("" == lastFile)
        {
          saveFileDialog1.FileName = "Log-Export.csv";
        }
        else
        {
          saveFileDialog1.InitialDirectory = Path.GetDirectoryName(lastFile);
          saveFileDialog1.FileName = Path.GetFileName(lastFile);
        }
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
          lastFile = saveFileDialog1.FileName;
          Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastLogCsvExportFile", lastFile);
          if (File.Exists(lastFile))
          {
            File.Delete(lastFile);
          }
          using (StreamWriter sw = new StreamWriter(lastFile))
          {
            foreach (string line in rtb_log.Lines)
            {
              sw.WriteLine(line);
            }
          }
          consoleWrite("Log-Liste wurde nach '{0}' gespeichert.", new string[] { lastFile }, Color.Black);
          if (DialogResult.Yes == CLang.tl8dialog("Die Log-Einträge wurden exportiert. Möchten Sie sie vom DCS entfernen? | Vom DCS entfernen", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
          {
            if (0 == dcs.config.log_mode)
            {
              if (check_log_all.Checked || check_log_error_event.Checked)
              {
                dcs.config.log_errRd = dcs.config.log_errWr;
              }
              if (check_log_all.Checked || check_log_praev_ih.Checked)
              {
                dcs.config.log_pihRd = dcs.config.log_pihWr;
              }
              if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
              {
                dcs.config.log_diaRd = dcs.config.log_diaWr;
              }
            }
            else if (1 == dcs.config.log_mode)
            {
              if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
              {
                dcs.config.log_diaRd = dcs.config.log_diaWr;
              }
            }
            if (logWrite("man", -1, "", -1, -1, -1, -1))
            {
              consoleWrite("Log-Einträge vom DCS entfernt.", null, Color.Black);
            }
          }
        }
      }
      catch (Exception ex)
      {
        consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3884" }, Color.Red, true);
      }
    }

    /// <summary>
    /// While "all" is checked, the single category boxes are disabled, because every log handler
    /// treats "all" as covering them.
    /// </summary>
    private void check_log_all_CheckedChanged(object sender, EventArgs e)
    {
      if (check_log_all.Checked)
      {
        check_log_error_event.Enabled = false;
        check_log_praev_ih.Enabled = false;
        check_log_diagnose_ibn.Enabled = false;
      }
      else
      {
        check_log_error_event.Enabled = true;
        check_log_praev_ih.Enabled = true;
        check_log_diagnose_ibn.Enabled = true;
      }
    }

    /// <summary>
    /// Any pending logErrorMessage is printed first. A read starts only if at least one category
    /// applies to the current log_mode.
    /// </summary>
    private void btn_log_from_dcs_Click(object sender, EventArgs e)
    {
      if ("" != dcs.config.logErrorMessage)
      {
        tl8consoleWrite(dcs.config.logErrorMessage + " - Cid=0x5005", "dcs", null, Color.Red, true, false);
      }
      if (check_log_all.Checked || ((0 == dcs.config.log_mode) && (check_log_error_event.Checked || check_log_praev_ih.Checked || check_log_diagnose_ibn.Checked))
          || ((1 == dcs.config.log_mode) && check_log_diagnose_ibn.Checked))
      {
        tl8consoleWrite("Lese Logeinträge vom DCS", "program", null, Color.Black);
        // "..." is shown in the log box while the read runs.
        rtb_log.Text = "...";
        taskBegin();
        // The message buffer, logNr and lastLogNr are cleared, so the new read starts from empty.
        dcs.config.logMessage.Clear();
        lastLogNr = dcs.config.logNr = 0;
        // In log_mode 0 one task is started per chosen category. Any other mode starts
        // TASK_LogIbn, when "all" or diagnose is checked.
        if (0 == dcs.config.log_mode)
        {
          if (check_log_all.Checked || check_log_error_event.Checked)
          {
            dcs.taskStart(Dcs.Tasks.TASK_LogErr, null);
          }
          if (check_log_all.Checked || check_log_praev_ih.Checked)
          {
            dcs.taskStart(Dcs.Tasks.TASK_LogPih, null);
          }
          if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
          {
            dcs.taskStart(Dcs.Tasks.TASK_LogDia, null);
          }
        }
        else if (check_log_all.Checked || check_log_diagnose_ibn.Checked)
        {
          dcs.taskStart(Dcs.Tasks.TASK_LogIbn, null);
        }
        stepTask(true);
      }
    }
  }
}
