/*
 * Handles the FB and DCS list tabs of the form: importing, exporting, printing and editing the
 * UUID lists, plus the preset FB number and the expand-all toggle. Imports read a text file line
 * by line and drop empty and repeated lines. They then replace the list through its wrapper
 * object, mark the parameters as changed and run validation, while the DCS export writes one entry
 * per line. Printing goes through a PrintPreviewDialog whose PrintPage handlers keep a next-line
 * index in a field across pages, so that index must be reset before each preview. The DCS edit box
 * is parsed into a hex block, three characters and a line number, and the composed label is what
 * the add, change and delete buttons act on.
 */
using System;
using utility;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace fb_configurator
{
    public partial class FormFb : System.Windows.Forms.Form
    {
        #region btn_fbList_import
        /// <summary>
        /// Imports the FB list from a text file chosen by the user, after confirming the overwrite;
        /// one catch at the end reports any failure to the console.
        /// </summary>
        private void btn_fbList_import_Click(object sender, System.EventArgs e)
        {
            string filename;

            // The last used file is remembered in a registry value of the current user, so the
            // dialog opens in that folder with that name; an empty value falls back to a default
            // file name.
            filename = (string)Registry.GetValue(
                "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                , "lastFbListExportFile", "");
            try
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = tl8("DCS devices | *.dcs8dev", "file_filter");
                if ("" == filename)
                {
                    oFD.FileName = "Devices-Export.dcs8dev";
                }
                else
                {
                    oFD.InitialDirectory = Path.GetDirectoryName(filename);
                    oFD.FileName = Path.GetFileName(filename);
                }
                DialogResult dr;
                if (DialogResult.OK == oFD.ShowDialog())
                {
                    // The user confirms twice: first the file choice, then a warning that the
                    // current list will be replaced. Cancelling at either point leaves the list
                    // and the registry value untouched.
                    dr = dravivio.CLang.tl8dialog("Die FB-Liste wird überschrieben | Überschreiben", "msg_dlg", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, false);
                    if (DialogResult.OK == dr)
                    {
                        filename = oFD.FileName;
                        // The path is stored only after confirmation, so a cancelled import does
                        // not change the remembered file.
                        Registry.SetValue(
                            "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                            , "lastFbListExportFile", filename);

                        int countImportedEntries = 0,
                            countEmptyEntries = 0,
                            countDoubleEntries = 0;
                        string doubleEntries = "";
                        using (StreamReader sr = new StreamReader(filename))
                        {
                            List<string> entries = new List<string>();
                            string s;

                            // Each line is trimmed before comparison, so "  abc " and "abc" count
                            // as the same entry. Example: the lines "a", "", "b", "a" give entries
                            // {a, b}, one empty and one double entry.
                            while (!sr.EndOfStream)
                            {
                                // ReadLine is only called while EndOfStream is false, so it
                                // returns a line to trim.
                                s = sr.ReadLine().Trim();
                                if ("" != s)
                                {
                                    // List.Contains is a linear search, so the loop is quadratic
                                    // in the number of lines; the first occurrence wins and the
                                    // file order is kept.
                                    if (entries.Contains(s))
                                    {
                                        countDoubleEntries++;
                                        // Duplicates are gathered into one string, each on its own
                                        // indented line, for the summary dialog.
                                        doubleEntries += Environment.NewLine + "   >>> " + s;
                                    }
                                    else
                                    {
                                        entries.Add(s);
                                        countImportedEntries++;
                                    }
                                }
                                else
                                {
                                    countEmptyEntries++;
                                }
                            }
                            // The parsed entries replace the whole list, and the parameters are
                            // flagged as changed so the unsaved state is tracked.
                            rtbListFb.setEntries(entries.ToArray());
                            this.pars.changed = true;
                        }

                        string innerInfoText;
                        innerInfoText = "";
                        // The detail text is added only when something was dropped; otherwise the
                        // summary shows just the import count.
                        if (0 != countEmptyEntries || 0 != countDoubleEntries)
                        {
                            innerInfoText +=
                                String.Format(tl8err("{0} leere Einträge und {1} doppelte Einträge entfernt {2}.")
                                    , countEmptyEntries
                                    , countDoubleEntries
                                    , doubleEntries
                                    );
                        }

                        dravivio.CLang.tl8dialog("Insgesamt {0} UUIDs importiert. {1} | Import", "msg_dlg",
                            new string[]{
                                  countImportedEntries.ToString()
                                , innerInfoText
                            }, MessageBoxButtons.OK, MessageBoxIcon.Information, false);

                        // The FB tab is brought to the front before validating so the user sees
                        // the fields the error provider marks.
                        tabControl_form.SelectTab(tab_fbList);
                        if (!this.ValidateControls(rtb_fbList))
                        {
                            dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder{0}{1}", "msg_dlg",
                                new string[] { Environment.NewLine, this.errorProviderFb.GetError(rtb_fbList) }, MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                            this.fbList_Validated(sender, e);
                        }
                        // The load message is written after the dialogs, also when validation
                        // reported errors.
                        consoleWrite("FB-Liste wurde aus '{0}' geladen."
                            , new String[] { filename }, Color.Black, true, false);
                    }
                } // OpenFileDialog.OK
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the registry, the file read or the list update
                // ends up here and is written to the console with this tag.
                sConsoleWriteEx(ex, "Cid=0x3387");
            }
        }
        #endregion

        #region btn_fbList_print
        /// <summary>
        /// Druckt die FB-Liste mittels dem Event Handler: printDocumentFbList_PrintPage
        /// </summary>
        private void btn_fbList_print_Click(object sender, System.EventArgs e)
        {
            // Opens a print preview of the FB list; the page handler is attached to a new
            // PrintDocument on every click.
            System.Drawing.Printing.PrintDocument printDocument1 =
                new System.Drawing.Printing.PrintDocument();
            try
            {
                printDocument1.PrintPage += new PrintPageEventHandler(printDocumentFbList_PrintPage);
                PrintPreviewDialog printPreview = new PrintPreviewDialog();

                printPreview.Document = printDocument1;
                // The next-line index is shared with the page handler and must start at zero,
                // otherwise the preview would begin where a previous print stopped.
                printDocumentFbListNextLine = 0;
                printPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                dravivio.CLang.tl8dialog("{0}|Exception", "msg_dlg",
                    new object[] { ex.Message }, MessageBoxButtons.OK, MessageBoxIcon.Error, false);
            }
        }

        /// <summary>
        /// Called once per page by the print system; it draws as many entries as fit, starting at
        /// printDocumentFbListNextLine, advances that field, and sets HasMorePages until all
        /// entries are drawn. The entries are read again on each page.
        /// </summary>
        private void printDocumentFbList_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0,
                yPos = 0,
                printLinesPerPage;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left,
                topMargin = ev.MarginBounds.Top;
            string[] p = rtbListFb.getEntries();
            // The footer holds the file name of xmlfile and the print date formatted as
            // year-month-day.
            string printFooter =
                String.Format(tl8("{0} - gedruckt {1:yyyy-MM-dd}", "print"),
                Path.GetFileName(xmlfile), DateTime.Now);

            // The footer is shortened one character at a time at index 30 until its width plus ten
            // 'm' widths is no more than twice the margin width; the start of the text and the
            // date at its end are kept.
            while (2 * ev.MarginBounds.Width <
                ev.Graphics.MeasureString(printFooter, printFontFbList).Width + 10 * ev.Graphics.MeasureString("m", printFontFbList).Width
                )
                printFooter = printFooter.Remove(30, 1);

            // Three line heights are held back from the margin height for the footer. Example: a
            // margin height of 900 with a line height of 15 gives 60 - 3 = 57 lines per page.
            linesPerPage = ev.MarginBounds.Height / printFontFbList.GetHeight(ev.Graphics) - 3;
            while ((count < linesPerPage) && (printDocumentFbListNextLine < p.Length))
            {
                // Each entry is placed by its position on the current page, counted from the top
                // margin.
                yPos = topMargin + (count * printFontFbList.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(p[printDocumentFbListNextLine++],
                    printFontFbList, Brushes.Black,
                    leftMargin, yPos, new StringFormat());
                count++;
            }

            // The footer rule sits one line below the last possible entry line: 57.x lines per
            // page truncates to 57, plus one gives 58, so footerY = top + 58 * line height.
            printLinesPerPage = (int)linesPerPage;
            printLinesPerPage++;
            float footerY = topMargin + printLinesPerPage * printFontFbList.GetHeight(ev.Graphics),
                fx_leftMargin = leftMargin,
                fx_width = ev.MarginBounds.Width,
                fx_height = 2 * printFontFbList.GetHeight(ev.Graphics);
            RectangleF printFooterRect =
                new RectangleF(fx_leftMargin, footerY, fx_width, fx_height);
            Pen blackPen = new Pen(Color.Black);

            ev.Graphics.DrawLine(blackPen, fx_leftMargin, footerY, fx_leftMargin + fx_width, footerY);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Near;
            // Far alignment puts the footer text against the right edge of a rectangle two lines
            // tall below the rule.
            ev.Graphics.DrawString(printFooter, printFontFbList, Brushes.Black, printFooterRect, stringFormat);

            // After the last entry the index goes back to zero, so printing from the preview
            // starts a fresh pass at the first entry.
            if (printDocumentFbListNextLine < p.Length)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                printDocumentFbListNextLine = 0;
            }
        }  // printDocumentFbList_PrintPage
        #endregion

        #region btn_dcsList_export
        /// <summary>
        /// Writes the DCS list to a file, one entry per line, and remembers the path in the same
        /// registry value that the DCS import reads.
        /// </summary>
        private void btn_dcsList_export_Click(object sender, System.EventArgs e)
        {
            string filename;

            filename = (string)Registry.GetValue(
                "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                , "lastDcsListExportFile", "");

            try
            {
                SaveFileDialog sFD = new SaveFileDialog();
                sFD.Filter = tl8("DCS export | *.dcs8exp", "file_filter");
                if ("" == filename)
                {
                    sFD.FileName = "DCS-Export.dcs8exp";
                }
                else
                {
                    sFD.InitialDirectory = Path.GetDirectoryName(filename);
                    sFD.FileName = Path.GetFileName(filename);
                }
                if (DialogResult.OK == sFD.ShowDialog())
                {
                    filename = sFD.FileName;
                    Registry.SetValue(
                        "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                        , "lastDcsListExportFile", filename);

                    // An existing file is deleted first, so the output holds only the current
                    // entries.
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }
                    using (StreamWriter sw = new StreamWriter(filename))
                    {
                        // The entries from getEntries are written as they are, without trimming or
                        // removing duplicates.
                        string[] entries = rtbListDcs.getEntries();
                        foreach (string e2 in entries)
                        {
                            sw.WriteLine(e2);
                        }
                    }
                    consoleWrite("DCS-Liste wurde nach '{0}' gespeichert."
                        , new String[] { filename }, Color.Black, true, false);
                }
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x3512");
            }

        } // btn_dcsList_export
        #endregion

        #region btn_dcsList_import
        /// <summary>
        /// Imports the DCS list the same way as the FB list import, but tests for an empty line
        /// first, then for a new entry, and otherwise counts a duplicate.
        /// </summary>
        private void btn_dcsList_import_Click(object sender, System.EventArgs e)
        {
            string filename;

            // Shares the registry value with the DCS export, so the dialog opens at the last
            // exported or imported DCS file.
            filename = (string)Registry.GetValue(
                "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                , "lastDcsListExportFile", "");
            try
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = tl8("DCS export | *.dcs8exp", "file_filter");
                if ("" == filename)
                {
                    oFD.FileName = "DCS-Export.dcs8exp";
                }
                else
                {
                    oFD.InitialDirectory = Path.GetDirectoryName(filename);
                    oFD.FileName = Path.GetFileName(filename);
                }
                DialogResult dr;
                if (DialogResult.OK == oFD.ShowDialog())
                {
                    dr = dravivio.CLang.tl8dialog("Die DCS-Liste wird überschrieben | Überschreiben", "msg_dlg", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, false);
                    if (DialogResult.OK == dr)
                    {
                        filename = oFD.FileName;
                        Registry.SetValue(
                            "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator"
                            , "lastDcsListExportFile", filename);

                        int countImportedEntries = 0,
                            countEmptyEntries = 0,
                            countDoubleEntries = 0;
                        string doubleEntries = "";
                        // The list is declared outside the using block, so it is set on the
                        // wrapper after the reader is closed.
                        List<string> entries = new List<string>();
                        string s;

                        using (StreamReader sr = new StreamReader(filename))
                        {
                            while (!sr.EndOfStream)
                            {
                                s = sr.ReadLine().Trim();
                                if ("" == s)
                                {
                                    countEmptyEntries++;
                                }
                                else if (!entries.Contains(s))
                                {
                                    entries.Add(s);
                                    countImportedEntries++;
                                }
                                else
                                {
                                    countDoubleEntries++;
                                    doubleEntries += Environment.NewLine + "   >>> " + s;
                                }
                            }
                        }
                        // Replaces the whole DCS list and marks the parameters as changed before
                        // the summary and validation follow.
                        rtbListDcs.setEntries(entries.ToArray());
                        this.pars.changed = true;

                        string innerInfoText;
                        innerInfoText = "";
                        if (0 != countEmptyEntries || 0 != countDoubleEntries)
                        {
                            innerInfoText +=
                                String.Format(tl8err("{0} leere Einträge und {1} doppelte Einträge entfernt {2}.")
                                    , countEmptyEntries
                                    , countDoubleEntries
                                    , doubleEntries
                                    );
                        }

                        dravivio.CLang.tl8dialog("Insgesamt {0} UUIDs importiert. {1} | Import", "msg_dlg",
                            new string[]{
                                  countImportedEntries.ToString()
                                , innerInfoText
                            }, MessageBoxButtons.OK, MessageBoxIcon.Information, false);

                        tabControl_form.SelectTab(tab_dcsList);
                        if (!this.ValidateControls(rtb_dcsList))
                        {
                            dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder{0}{1}", "msg_dlg",
                                new string[] { Environment.NewLine, this.errorProviderFb.GetError(rtb_dcsList) }, MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                            // Runs the DCS list checks directly, so the error text on both the
                            // list and its preset copy is refreshed.
                            this.dcsList_Validated(sender, e);
                        }
                        consoleWrite("DCS-Liste wurde aus '{0}' geladen."
                            , new String[] { filename }, Color.Black, true, false);
                    }
                } // OpenFileDialog.OK
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x3578");
            }
        } // btn_dcsList_import        
        #endregion

        #region btn_dcsList_from_fb
        private void btn_dcsList_from_fb_Click(object sender, System.EventArgs e)
        {
            // The flag value 3 is passed to import_from_fb, or 7 when productionAllowed sets bit
            // 4; according to the existing comment, that bit limits the additions to UUIDs of
            // finished FBs.
            int addToDcsList = 3;
            if (productionAllowed)
            {// dürfen nur UUIDs von fertigen FBs zur DcsL hinzugefügt werden
                addToDcsList |= 4;
            }
            this.import_from_fb(sender, e, 2, addToDcsList);
        }
        #endregion

        #region btn_dcsList_print
        /// <summary>
        /// Druckt die Dcs-Liste mittels den Event Handler: printDocumentDcs_PrintPage
        /// </summary>
        private void btn_dcsList_print_Click(object sender, System.EventArgs e)
        {
            // Same preview set-up as the FB list print, with the DCS page handler and its own
            // next-line field.
            System.Drawing.Printing.PrintDocument printDocument1 =
                new System.Drawing.Printing.PrintDocument();
            try
            {
                printDocument1.PrintPage += new PrintPageEventHandler(printDocumentDcs_PrintPage);
                PrintPreviewDialog printPreview = new PrintPreviewDialog();

                printPreview.Document = printDocument1;
                printDocumentDcsNextLine = 0;
                printPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                dravivio.CLang.tl8dialog("{0}|Exception", "msg_dlg",
                    new object[] { ex.Message }, MessageBoxButtons.OK, MessageBoxIcon.Error, false);
            }
        }

        /// <summary>
        /// Page handler for the DCS list with the same paging and footer scheme as the FB handler.
        /// Lines per page and footer placement are computed from printFontFbList, while the entries
        /// are spaced and drawn with printFontDcs.
        /// </summary>
        private void printDocumentDcs_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0,
                yPos = 0,
                printLinesPerPage;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left,
                topMargin = ev.MarginBounds.Top;
            string[] p = rtbListDcs.getEntries();
            string printFooter =
                String.Format(tl8("{0} - gedruckt {1:yyyy-MM-dd}", "print"),
                Path.GetFileName(xmlfile), DateTime.Now);

            while (2 * ev.MarginBounds.Width <
                ev.Graphics.MeasureString(printFooter, printFontFbList).Width + 10 * ev.Graphics.MeasureString("m", printFontFbList).Width
                )
                printFooter = printFooter.Remove(30, 1);

            linesPerPage = ev.MarginBounds.Height / printFontFbList.GetHeight(ev.Graphics) - 3;
            while ((count < linesPerPage) && (printDocumentDcsNextLine < p.Length))
            {
                yPos = topMargin + (count * printFontDcs.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(p[printDocumentDcsNextLine++],
                    printFontDcs, Brushes.Black,
                    leftMargin, yPos, new StringFormat());
                count++;
            }

            printLinesPerPage = (int)linesPerPage;
            printLinesPerPage++;
            float footerY = topMargin + printLinesPerPage * printFontFbList.GetHeight(ev.Graphics),
                fx_leftMargin = leftMargin,
                fx_width = ev.MarginBounds.Width,
                fx_height = 2 * printFontFbList.GetHeight(ev.Graphics);
            RectangleF printFooterRect =
                new RectangleF(fx_leftMargin, footerY, fx_width, fx_height);
            Pen blackPen = new Pen(Color.Black);

            ev.Graphics.DrawLine(blackPen, fx_leftMargin, footerY, fx_leftMargin + fx_width, footerY);
            StringFormat stringFormat = new StringFormat();

            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Near;
            ev.Graphics.DrawString(printFooter, printFontFbList, Brushes.Black, printFooterRect, stringFormat);

            // Resetting to zero after the last page lets a print started from the preview begin
            // again at the first entry.
            if (printDocumentDcsNextLine < p.Length)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                printDocumentDcsNextLine = 0;
            }
        }  // printDocumentDcs_PrintPage
        #endregion

        /// <summary>
        /// Builds the error text for the DCS list from three checks and sets it on both the list
        /// and its preset copy; an empty text clears the marker.
        /// </summary>
        private void dcsList_Validated(object sender, System.EventArgs e)
        {
            string errorList = "";
            List<string> doubleEntries = new List<string>();
            string[] lines = rtbListDcs.getEntries();
            // The loop stops before the last line because a duplicate is found by searching only
            // later lines. Example: {a, b, a, a} records "a" once, at i = 0, and the later matches
            // are skipped by the Contains test.
            for (int i = 0; i < lines.Length - 1; i++)
            {
                string l = lines[i];
                if ("" != l && -1 != Array.IndexOf<string>(lines, l, i + 1) && !doubleEntries.Contains(l))
                {
                    doubleEntries.Add(l);
                }
            }

            string x = "";
            foreach (string s in doubleEntries)
            {
                x += Environment.NewLine + "   >>> " + s;
            }
            if ("" != x)
            {
                errorList += tl8err("Eintrag doppelt in der Liste:") + x + Environment.NewLine;
            }

            x = "";
            // The length check compares each untrimmed line with MAX_DCS_UUID_LENGTH.
            foreach (string s in lines)
            {
                if (s.Length > this.MAX_DCS_UUID_LENGTH)
                {
                    x += Environment.NewLine + "   >>> " + s;
                }
            }
            if ("" != x)
            {
                errorList += tl8err("Eintrag zu lang:") + x + Environment.NewLine;
            }

            // Only lines that are not blank after trimming count toward the limit of 500, so empty
            // lines never cause this error.
            int countEntries = 0;
            foreach (string s in lines)
            {
                if ("" != s.Trim())
                {
                    countEntries++;
                }
            }
            if (500 < countEntries)
            {
                errorList +=
                    tl8err("Zu viele Einträge. Maximal 500 Einträge sind erlaubt.")
                    + Environment.NewLine;
            }

            this.errorProviderFb.SetError(this.rtb_dcsList, errorList);
            // The preset box mirrors the list text; it is assigned only when the texts differ, so
            // an identical text is not rewritten.
            if (rtb_dcsList_preset.Text != rtb_dcsList.Text)
                rtb_dcsList_preset.Text = rtb_dcsList.Text;
            this.errorProviderFb.SetError(rtb_dcsList_preset, errorList);
        }

        /// <summary>
        /// Parses the DCS edit box into three parts and shows them in lbl_dcsList_uuid, with
        /// unknown parts as '?'. Each stage runs only if the earlier ones left the error empty, and
        /// the add and change buttons are enabled only when no error is set.
        /// </summary>
        private void text_dcsList_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txtb = null;
            string errorList = "",
                text_in_line = "";
            int line = 0;

            txtb = text_dcsList;

            #region hex character in Zeile 0
            // dP counts the optional spaces before and after the three-character part and shifts
            // all later positions.
            int dP = 0;
            byte[] blockIdBytes = new byte[]{};
            string former_hexa = "????????????????????",
                former_char = "???",
                former_line = "???";
            try
            {
                // At most the first 20 characters are passed to Utils.hexBytes with a space
                // separator; at least ten bytes must come back for the block to count as complete.
                blockIdBytes = Utils.hexBytes(txtb.Text.Substring(0, Math.Min(20, txtb.Text.Length)), " ", true);
                if (10 <= blockIdBytes.Count())
                {
                    former_hexa = Utils.hexString(blockIdBytes, 0, 10);
                    this.errorProviderFb.SetError(txtb, "");
                }
                else
                {
                    // With fewer than ten bytes, the hex that was read is shown and padded with
                    // '?' to 20 characters, and the error is set.
                    former_hexa = Utils.hexString(blockIdBytes, 0, -1);
                    while (former_hexa.Length < 20)
                        former_hexa += "?";
                    this.errorProviderFb.SetError(txtb, tl8err("Exakt 20 Hex-Zeichen aus a-f, 0-9"));
                }
            }
            catch (Exception ex)
            {
                // When the conversion throws, any bytes it attached under Data["converted"] are
                // still shown, so the user sees how far the input was read.
                if (ex.Data.Count > 0
                    && null != ex.Data["converted"] && ex.Data["converted"] is byte[])
                {
                    blockIdBytes = (byte[])ex.Data["converted"];
                    former_hexa = Utils.hexString(blockIdBytes, 0, -1);
                    while (former_hexa.Length < 20)
                        former_hexa += "?";
                }
                this.errorProviderFb.SetError(txtb, tl8err("Exakt 20 Hex-Zeichen aus a-f, 0-9"));
            }
            #endregion
            #region flexibles Zeichen
            if ("" == this.errorProviderFb.GetError(txtb))
            {
                try
                {
                    // Expected layout: 20 hex characters, optional space, three characters,
                    // optional space, line number. Example: "0123456789abcdef0123 AbC 042": the
                    // space at 20 sets dP = 1, characters 21 to 23 give "AbC", the space at 24
                    // sets dP = 2, and the number is read from index 25.
                    if (" " == txtb.Text.Substring(20 + dP, 1))
                    {
                        dP++;
                    }
                    former_char = txtb.Text.Substring(20 + dP, 1);
                    former_char += txtb.Text.Substring(21 + dP, 1);
                    former_char += txtb.Text.Substring(22 + dP, 1);
                    if (" " == txtb.Text.Substring(23 + dP, 1))
                    {
                        dP++;
                    }
                }
                catch
                {
                    // Substring throws when the text ends early; the characters read so far are
                    // padded with '?' and the error is set.
                    while (former_char.Length < 3)
                        former_char += "?";
                    this.errorProviderFb.SetError(txtb, tl8err("Exakt 3 Zeichen aus A-Z, a-z, 0-9, Leertaste"));
                }
            }
            #endregion
            #region Zeilennummer
            if ("" == this.errorProviderFb.GetError(txtb))
            {
                line = 0;
                text_in_line = "";
                try
                {
                    // Everything after the three characters and the optional space is taken as the
                    // line number.
                    text_in_line = txtb.Text.Substring(23 + dP);

                    // int.Parse accepts surrounding whitespace; values outside 1 to 999 are sent
                    // to the catch by the thrown exception, so both cases give the same message.
                    // Example: "42" becomes "042", while "0" or "1000" gives the error.
                    line = int.Parse(text_in_line);
                    if (1 > line || 999 < line)
                        throw new ArgumentException("no");

                    text_in_line = "";
                    former_line = line.ToString("000");
                    text_in_line = "";
                }
                catch
                {
                    text_in_line =
                        String.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein.")
                            , 1, 999);
                }
                // text_in_line doubles as the error text; it is empty after a valid number, which
                // clears the marker.
                this.errorProviderFb.SetError(txtb, text_in_line);
                while (former_line.Length < 3)
                    former_line += "?";
            }
            #endregion

            // The label holds the composed UUID that the add, change and delete buttons read.
            lbl_dcsList_uuid.Text = former_hexa + " " + former_char + " " + former_line;
            if ("" == this.errorProviderFb.GetError(txtb))
            {
                // With a valid entry the buttons follow the enabled state of the edit group box,
                // so a disabled group keeps them off.
                btn_dcsList_add.Enabled = btn_dcsList_chg.Enabled = gb_dcsList_edit.Enabled;
            }
            else
            {
                btn_dcsList_add.Enabled = btn_dcsList_chg.Enabled = false;
            }

        } // text_dcsList_TextChanged   

        #region rtb_dcsList
        /// <summary>
        /// While suppressSelectionChanged is zero, rtbListDcs.selectEntry is called; in every case
        /// the current entry is then copied into the edit box.
        /// </summary>
        private void rtb_dcsList_SelectionChanged(object sender, System.EventArgs e)
        {
            if (0 == rtbListDcs.suppressSelectionChanged)
            {
                rtbListDcs.selectEntry();
            }
            text_dcsList.Text = rtbListDcs.getEntry();
        }

        /// <summary>
        /// The Delete key removes the current entry through the list wrapper and marks the
        /// parameters as changed; Handled stops further processing of the key.
        /// </summary>
        private void rtb_dcsList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                rtbListDcs.delEntry();
                this.pars.changed = true;
                e.Handled = true;
            }
        }
        #endregion

        #region btn_dcsList
        /// <summary>
        /// Looks up the trimmed label text; an unknown UUID only gets an information dialog, and a
        /// known one is deleted after an OK/Cancel confirmation.
        /// </summary>
        private void btn_dcsList_del_Click(object sender, System.EventArgs e)
        {
            String d = lbl_dcsList_uuid.Text.Trim();
            if (-1 == rtbListDcs.findEntry(d))
            {
                dravivio.CLang.tl8dialog("Diese UUID ist nicht in der Liste {0} | UUID unbekannt", "msg_dlg", new string[] { Environment.NewLine + Environment.NewLine + d }, MessageBoxButtons.OK, MessageBoxIcon.Information, false);
            }
            else if (DialogResult.OK == dravivio.CLang.tl8dialog("Sind sie sicher, dass Sie die ausgewählten UUIDs aus der Liste löschen möchten? {0} | UUIDs löschen", "msg_dlg", new string[] { Environment.NewLine + Environment.NewLine + d }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, false))
            {
                rtbListDcs.delEntry();
                this.pars.changed = true;
            }
        }

        /// <summary>
        /// Compares the label text, untrimmed, with the raw lines of rtb_dcsList; only a UUID that
        /// is not yet present is written with setEntry.
        /// </summary>
        private void btn_dcsList_chg_Click(object sender, System.EventArgs e)
        {
            String d = lbl_dcsList_uuid.Text;
            if (-1 == Array.IndexOf<string>(rtb_dcsList.Lines, d))
            {
                rtbListDcs.setEntry(d);
                this.pars.changed = true;
            }
            else
            {
                dravivio.CLang.tl8dialog("Diese UUID ist bereits in der Liste {0} | UUID schon bekannt", "msg_dlg", new string[] { Environment.NewLine + Environment.NewLine + d }, MessageBoxButtons.OK, MessageBoxIcon.Information, false);
            }
        }

        /// <summary>
        /// addEntry reports its result as a code: 0 marks the parameters as changed, 10 warns that
        /// the list is full, and 12 says the UUID already exists; 1, 11 and any other code show
        /// nothing.
        /// </summary>
        private void btn_dcsList_add_Click(object sender, System.EventArgs e)
        {
            String d = lbl_dcsList_uuid.Text.Trim();
            int o = rtbListDcs.addEntry(d);
            if (0 == o)
            {
                this.pars.changed = true;
            }
            if (1 != o)
            {
                if (10 == o)
                {
                    dravivio.CLang.tl8dialog("Die Liste ist voll | Liste voll", "msg_dlg",
                        new string[] { Environment.NewLine + Environment.NewLine + d }, MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                }
                else if (11 != o)
                {
                    if (12 == o)
                    {
                        dravivio.CLang.tl8dialog("Diese UUID ist bereits in der Liste {0} | UUID schon bekannt", "msg_dlg",
                            new string[] { Environment.NewLine + Environment.NewLine + d }, MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Every edit of the DCS list reruns validation and marks the parameters as changed.
        /// </summary>
        private void rtb_dcsList_TextChanged(object sender, System.EventArgs e)
        {
            dcsList_Validated(sender, e);
            this.pars.changed = true;
        }

        #region Voreingestellte FB-ID
        /// <summary>
        /// Increments the preset FB number and writes it back with four digits, clamped to 1 to
        /// 9999. Text that cannot be parsed leaves n at 0, so the catch gives 1.
        /// </summary>
        private void btn_fb_number_preset_inc_Click(object sender, System.EventArgs e)
        {
            int n = 0;
            try
            {
                n = 1 + int.Parse(text_configuration_fbId_fb_number_preset.Text);
            }
            catch
            {
                n++;
            }
            n = Math.Max(1, Math.Min(9999, n));
            text_configuration_fbId_fb_number_preset.Text = string.Format("{0:0000}", n);
        }

        /// <summary>
        /// Decrements the preset number with the same clamp; text that cannot be parsed starts from
        /// 1000, so the catch gives 999. Example: "0001" gives 0, which is clamped back to 1.
        /// </summary>
        private void btn_fb_number_preset_dec_Click(object sender, System.EventArgs e)
        {
            int n = 1000;
            try
            {
                n = -1 + int.Parse(text_configuration_fbId_fb_number_preset.Text);
            }
            catch
            {
                n--;
            }
            n = Math.Max(1, Math.Min(9999, n));
            text_configuration_fbId_fb_number_preset.Text = string.Format("{0:0000}", n);
        }
        #endregion

        #region text_fb_number_preset
        /// <summary>
        /// Validates the preset number, marks the parameters as changed, and copies the text and
        /// its error to the configuration tab field when the two differ.
        /// </summary>
        private void text_fb_number_preset_TextChanged(object sender, System.EventArgs e)
        {
            this.fb_number_Validated(sender, e);
            this.pars.changed = true;
            if (text_configuration_fbId_fb_number_preset.Text != text_fb_number_preset.Text)
            {
                text_configuration_fbId_fb_number_preset.Text = text_fb_number_preset.Text;
                errorProviderFb.SetError(text_configuration_fbId_fb_number_preset
                    , errorProviderFb.GetError(text_fb_number_preset));
            }
        }

        /// <summary>
        /// On leaving the field, reformats the configuration field to four digits, e.g. "42" to
        /// "0042"; text that UInt16.Parse rejects is left as typed.
        /// </summary>
        private void text_fb_number_preset_Leave(object sender, EventArgs e)
        {
            try
            {
                int n = UInt16.Parse(text_configuration_fbId_fb_number_preset.Text);
                string s = String.Format("{0:0000}", n);
                text_configuration_fbId_fb_number_preset.Text = s;
            }
            catch { }
        }

        /// <summary>
        /// UInt16.Parse throws on negative numbers and on values above 65535, which lands in the
        /// catch; the range check then rejects 10000 to 65535, so only 0 to 9999 clear the error.
        /// </summary>
        private void fb_number_Validated(object sender, System.EventArgs e)
        {
            try
            {
                int n = UInt16.Parse(text_fb_number_preset.Text);
                if (0 > n || 9999 < n)
                {
                    errorProviderFb.SetError(text_fb_number_preset, tl8err("Die Fernbedienungsnummer muss zwischen 0 und 9999 liegen."));
                }
                else
                {
                    errorProviderFb.SetError(text_fb_number_preset, "");
                }
            }
            catch
            {
                errorProviderFb.SetError(text_fb_number_preset, tl8err("Die Fernbedienungsnummer muss zwischen 0 und 9999 liegen."));
            }
        }
        #endregion

        /// <summary>
        /// Toggles the collapsible panels of the selected tab; the FB and DCS list tabs have no
        /// panels to toggle.
        /// </summary>
        private void btn_expand_all_Click(object sender, EventArgs e)
        {
            if ((object)this.tab_project == (object)this.tabControl_form.SelectedTab)
            {
                if (this.ddp_project_uuid.Expanded)
                {
                    this.ddp_project_uuid.Expanded = false;
                }
                else
                {
                    this.ddp_project_uuid.Expanded = true;
                }
            }
            else if ((object)this.tab_fbList == (object)this.tabControl_form.SelectedTab
                || (object)this.tab_dcsList == (object)this.tabControl_form.SelectedTab)
            {

            }
            else if ((object)this.tab_configuration == (object)this.tabControl_form.SelectedTab)
            {
                // The configuration panels collapse only when all five are open; if any one is
                // closed, all five are opened.
                if (this.ddp_configuration_fbId.Expanded
                    && this.ddp_configuration_vcom.Expanded
                    && this.ddp_configuration_bt.Expanded
                    && this.ddp_configuration_fb.Expanded
                    && this.ddp_configuration_dcsList.Expanded)
                {
                    this.ddp_configuration_fbId.Expanded = false;
                    this.ddp_configuration_vcom.Expanded = false;
                    this.ddp_configuration_bt.Expanded = false;
                    this.ddp_configuration_fb.Expanded = false;
                    this.ddp_configuration_dcsList.Expanded = false;
                }
                else
                {
                    this.ddp_configuration_fbId.Expanded = true;
                    this.ddp_configuration_vcom.Expanded = true;
                    this.ddp_configuration_bt.Expanded = true;
                    this.ddp_configuration_fb.Expanded = true;
                    this.ddp_configuration_dcsList.Expanded = true;
                }
            }
            else if ((object)this.tab_service == (object)this.tabControl_form.SelectedTab)
            {
                // On the service tab the state of the first panel decides the direction for all
                // five.
                if (this.ddp_service_bt_check.Expanded)
                {
                    this.ddp_service_bt_check.Expanded = false;
                    this.ddp_service_fb_check.Expanded = false;
                    this.ddp_service_checkKeyDisplay.Expanded = false;
                    this.ddp_service_FbFirmware.Expanded = false;
                    this.ddp_service_product.Expanded = false;
                }
                else
                {
                    this.ddp_service_bt_check.Expanded = true;
                    this.ddp_service_fb_check.Expanded = true;
                    this.ddp_service_checkKeyDisplay.Expanded = true;
                    this.ddp_service_FbFirmware.Expanded = true;
                    this.ddp_service_product.Expanded = true;
                }
            }
        } // btn_expand_all_Click
    }
}
