/*
 * Treats each line of a RichTextBox as a list item, with the Mode flags deciding whether items are
 * trimmed, kept unique, sorted, allowed empty and padded to a fixed count. Every edit works on the
 * current selection: selectEntry widens the caret to its whole line and colors that line blue,
 * remembering the range so the next highlight can restore the old color. suppressSelectionChanged
 * is a counter that each programmatic selection change raises and lowers again, so nested calls
 * balance and a SelectionChanged handler can tell these changes apart. setEntry and addEntry
 * return 0 on success and a nonzero code when they refuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;


namespace fb_configurator
{
    /// <summary>
    /// hande an text box to act as list
    /// </summary>
    class RtbList
    {
        /// <summary>
        /// Values are powers of two and are tested as (m_mode &amp; X) == X, so several are
        /// combined with |.
        /// </summary>
        public enum Mode { Sort=1, FixedCount=2, Unique=4, Trim=8, Empty=16 };
        //takes ownership of rtb and chages its behaviour
        RichTextBox rtb;
        Mode m_mode;
        /// <summary>
        /// Item limit; addEntry treats 0 as no limit, while setEntries with 0 drops every empty
        /// item.
        /// </summary>
        int m_count;
        /// <summary>
        /// supress next selectionChaged event, must be handled asynchron!
        /// </summary>
        public int suppressSelectionChanged;


        // highlight: ok the selected item in the text box
        int highLightStart = -1, highLightLength;
        /// <summary>
        /// create new text box list
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="count"> 0 if there is no limit</param>
        /// <param name="mode"></param>
        public RtbList(RichTextBox rtb, int count, Mode mode)
        {
            this.rtb = rtb;
            m_count = count;
            m_mode = mode;
            suppressSelectionChanged = 0;
        }
        /// <summary>
        /// remove highlight
        /// </summary>
        void unHighLight()
        {
            // Exceptions are swallowed, so a failure while restoring the old color never stops the
            // caller.
            try
            {
                // -1 means nothing has been highlighted yet. The user's selection is saved and
                // restored because coloring a range requires selecting it first.
                if (-1 != highLightStart)
                {
                    int saveSelectionStart = rtb.SelectionStart;
                    int saveSelectionLength = rtb.SelectionLength;

                    rtb.SelectionStart = highLightStart;
                    rtb.SelectionLength = highLightLength;

                    rtb.SelectionColor = rtb.ForeColor;

                    rtb.SelectionStart = saveSelectionStart;
                    rtb.SelectionLength = saveSelectionLength;
                }

            } catch
            {

            }

        }
        /// <summary>
        /// highlight current selection;
        /// </summary>
        void highLight()
        {
            try
            {
                // The counter is raised because unHighLight moves the selection back and forth.
                suppressSelectionChanged++;
                unHighLight();

                // The current selection becomes the remembered highlight before it is colored, so
                // the next call can reset exactly this range.
                highLightStart = rtb.SelectionStart;
                highLightLength = rtb.SelectionLength;
                rtb.SelectionColor = Color.Blue;
            } finally
            {
                suppressSelectionChanged--;
            }

        }
        /// <summary>
        /// get current entry and select it
        /// convert all types of line feed to UNIX NL!
        /// </summary>
        public void selectEntry()
        {
            try
            {
                suppressSelectionChanged++;
                // The caret position is expanded to the line around it. Example: in ab\ncd\nef
                // with the caret at 4, the last newline before index 3 is at 2 so the line starts
                // at 3, and the next newline from 4 is at 5, so cd is selected as (3, 2).
                int ix = rtb.SelectionStart;
                //find a starting ptr char stream, i.e. beginning or line behind next line feed
                int endIx = ix;
                if (0 != rtb.TextLength)
                {
                    // At position 0 the backward search is skipped, since LastIndexOf with start
                    // index -1 would throw on non-empty text.
                    if (0 != ix)
                    {

                        int lastLF = rtb.Text.LastIndexOf('\n', ix - 1);
                        if (-1 != lastLF)
                        {
                            ix = 1 + lastLF;
                        }
                        else
                        {
                            ix = 0;
                        }
                    }
                    int nextLF = rtb.Text.IndexOf('\n', endIx);
                    if (-1 != nextLF)
                    {
                        endIx = nextLF;
                    }
                    else
                    {
                        // On the last line the selection runs to the end of the text; on empty
                        // text it stays (ix, 0).
                        endIx = rtb.TextLength;
                    }
                }
                rtb.Select(ix, endIx - ix);
                highLight();
            } finally
            {
                suppressSelectionChanged--;
            }

        }
        /// <summary>
        /// find an entry and highLight it
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public int findEntry(string entry)
        {
            try
            {
                suppressSelectionChanged++;
                // Under Trim the search text is trimmed so it can match the trimmed stored lines.
                if (Mode.Trim == (Mode.Trim & m_mode))
                {
                    entry = entry.Trim();
                }
                // Only whole-line exact matches count, and the first one wins.
                int ix = Array.IndexOf(rtb.Lines, entry);
                if (ix != -1)
                {
                    // If nothing matches, the caret stays put and selectEntry highlights the
                    // current line anyway, while -1 is returned.
                    rtb.Select(rtb.GetFirstCharIndexFromLine(ix), 0);
                }
                selectEntry();
                return ix;
            } finally 
            {
                suppressSelectionChanged--;
            }
        }
        /// <summary>
        /// delete the LineFeeds before line, or the one at end of line, or the sole LF,
        /// the selection MUST be on ONE single line, i.e. must have no LFs selected with the new line
        /// </summary>
        void delLines()
        {
            try
            {
                suppressSelectionChanged++;
                bool wasReadOnly = rtb.ReadOnly;
                rtb.ReadOnly = false;

                // The whole text is one selected line, so clearing removes it with no newline left
                // behind.
                if ((0 == rtb.SelectionStart) && (rtb.TextLength == (rtb.SelectionStart + rtb.SelectionLength)))
                {
                    // the only line completely
                    rtb.Clear();
                }
                else
                {
                    // remove also one LF that closes that last line, but no change that open first line (first line)
                    if (rtb.TextLength == (rtb.SelectionStart + rtb.SelectionLength))
                    {
                        // On the last line the preceding newline is taken instead of a trailing
                        // one: in ab\ncd with cd selected as (3, 2), the selection becomes (2, 2),
                        // then (2, 3) = \ncd, leaving ab.
                        rtb.SelectionStart--;
                    }
                    // For any other line the following newline is included: ab\ncd\nef with cd
                    // selected as (3, 2) becomes (3, 3) and leaves ab\nef.
                    rtb.SelectionLength++;
                    
                    rtb.SelectedText = string.Empty;            // delete it
                }
                selectEntry();
                rtb.ReadOnly = wasReadOnly;
            } finally
            {
                suppressSelectionChanged--;
            }
        }
        /// <summary>
        /// del selcted entry, line feeds adapt automatically
        /// if the item is at the end or middle, it is not cleaned
        /// </summary>
        public void delEntry()
        {
            bool wasReadOnly = rtb.ReadOnly;
            rtb.ReadOnly = false;
            // Under Empty, while the list holds no more lines than m_count, the selected text is
            // only blanked so the line stays as an empty slot; otherwise the line and one newline
            // are removed.
            if ((Mode.Empty == (Mode.Empty & m_mode)) &&
               (rtb.Lines.Length <= m_count)
               )
            {  // in the case of fixed size lists just overwrite with empty char, this this is only ok at the end of the text
               // delete an entry of an empty list at end or insoide.
                rtb.SelectedText = string.Empty;
            } else
            {
                delLines();
            }
            rtb.ReadOnly = wasReadOnly;


        }
        /// <summary>
        /// set the current item to a new (unchanged) value.
        /// if new values are not allowed, some requests are ignore (return !=0),
        /// such as adding new emptycfgset in a fixed list,
        /// and trim, sort, unique conditions
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public int setEntry(string entry)
        {
            if (Mode.Trim == (Mode.Trim & m_mode))
            {
                entry = entry.Trim();
            }
            // The lines are captured before the edit and include the selected line itself, so
            // under Unique setting an item to its current value also returns 12.
            string[] lines = rtb.Lines;
            if ("" == entry)
            {
                // An empty entry is refused with 11 unless Empty is set.
                if (Mode.Empty != (Mode.Empty & m_mode))
                {
                    return 11;
                }

            }
            else if ((Mode.Unique == (Mode.Unique & m_mode)) &&
                (lines.Contains(entry))
                )
            {
                return 12;
            }
            // Replaces the selection, which after selectEntry is the whole current line.
            rtb.SelectedText = entry;
            selectEntry();


            if (Mode.Sort == (Mode.Sort & m_mode))
            {
                // Sorting rebuilds the text from the sorted lines with the default string
                // comparer, then puts the caret on the first line equal to the entry and
                // highlights it.
                List<string> dummy = rtb.Lines.ToList();
                dummy.Sort();
                rtb.Clear();
                lines = dummy.ToArray();
                rtb.Lines = lines;
                int ix = Array.IndexOf(lines, entry);
                if (-1 != ix)
                {
                    rtb.Select(rtb.GetFirstCharIndexFromLine(ix), 0);
                }
                selectEntry();

            }
            return 0;
        }
        /// <summary>
        /// add a selection with the value "entry" before the current one
        /// if  a list has a fixed size, empty items can be set, but only
        /// up to.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public int addEntry(string entry)
        {
            if (Mode.Trim == (Mode.Trim & m_mode))
            {
                entry = entry.Trim();
            }
            string[] lines = rtb.Lines;
            if ("" == entry)
            {
                // Return codes: 11 empty not allowed, 1 list already holds m_count lines, 12
                // duplicate under Unique, 10 full list with no empty line to fill.
                if (Mode.Empty != (Mode.Empty & m_mode))
                {
                    return 11;
                }
                // With m_count 3 and three lines an empty entry is refused with 1; m_count 0 means
                // no limit.
                if ((m_count != 0) && (lines.Length >= m_count))
                {
                    return 1;
                }
                try
                {
                    suppressSelectionChanged++;
                    rtb.Select(rtb.TextLength, 0);
                    if (0 != rtb.TextLength)
                    {
                        // A newline is put in front unless the box is empty, so the new item
                        // becomes its own last line.
                        rtb.SelectedText = "\n" + entry;
                    }
                    else
                    {
                        rtb.SelectedText = entry;
                    }
                } finally
                {
                    suppressSelectionChanged--;
                }
               
                selectEntry();
            }
            else
            {
                // entry is no empty string
                if ((Mode.Unique == (Mode.Unique & m_mode)) &&
                        (lines.Contains(entry))
                    )
                {
                    // entries do not change the rtb.Lines
                    return 12;
                }
                // A full list takes a non-empty entry only by filling its first empty line; the
                // caret goes to that line's start and the text is inserted there.
                if ((0 != m_count) && (lines.Length >= m_count))
                {
                    // replace the first empty entry
                    int ix = Array.IndexOf(lines, "");
                    if (-1 == ix)
                    {
                        return 10;
                    }
                    rtb.Select(rtb.GetFirstCharIndexFromLine(ix), 0);
                    rtb.SelectedText = entry;
                    selectEntry();
                }
                else
                {
                    //append new entry at end
                    try
                    {
                        suppressSelectionChanged++;
                        rtb.Select(rtb.TextLength, 0);
                        if (0 != rtb.TextLength)
                        {
                            rtb.SelectedText = "\n" + entry;
                        }
                        else
                        {
                            rtb.SelectedText = entry;
                        }
                    } finally
                    {
                        suppressSelectionChanged--;
                    }

                    selectEntry();
                }
            }

            if (Mode.Sort == (Mode.Sort & m_mode))
            {
                List<string> dummy = rtb.Lines.ToList();
                dummy.Sort();
                rtb.Clear();
                lines = dummy.ToArray();
                rtb.Lines = lines;
                int ix = Array.IndexOf(lines, entry);
                if (-1 != ix)
                {
                    rtb.Select(rtb.GetFirstCharIndexFromLine(ix), 0);
                }
                selectEntry();

            }
            return 0;

        }
        public string[] getEntries() {
            return rtb.Lines;
        }
        public void setEntries(string[] entries) {
            try
            {
                suppressSelectionChanged++;
                // Works on a copy, so the caller's array is left unchanged.
                List<string> dummy = new List<string>(entries);

                int i;
                if (Mode.Trim == (Mode.Trim & m_mode))
                {
                    for (i = 0; i < dummy.Count; i++)
                    {
                        dummy[i] = dummy[i].Trim();
                    }
                }
                if (Mode.Unique == (Mode.Unique & m_mode))
                {
                    List<string> help = new List<string>();
                    // Keeps the first occurrence of each item in its original order.
                    for (int j=0; j < dummy.Count; j++)
                    {
                        if (!(help.Contains(dummy[j])))
                        {
                            help.Add(dummy[j]);
                        }
                    }
                    dummy = help;
                }

                // remove excess case de the cfgset grows or shrinks
                while (0 != dummy.Count  && (dummy.Count > m_count) &&
                    dummy.Contains(""))
                {
                    dummy.Remove("");
                }
                // only fixed size lists fields are filled up to fixed size
                if ((Mode.Empty == (Mode.Empty & m_mode)) &&
                    (Mode.FixedCount == (Mode.FixedCount & m_mode)))
                {
                    // Padding happens only with both Empty and FixedCount: m_count 4 and a single
                    // a gives a plus three empty lines.
                    while (dummy.Count < m_count)
                    {
                        dummy.Add("");
                    }
                }
                if (Mode.Sort == (Mode.Sort & m_mode))
                {
                    // Sorting after padding moves the empty items to the top, since the empty
                    // string sorts before every other string.
                    dummy.Sort();
                }
                rtb.Clear();
                rtb.Lines = dummy.ToArray();
                // The Lines assignment replaces all text; selectEntry then highlights the line at
                // the caret.
                selectEntry();
            } finally
            {
                suppressSelectionChanged--;
            }
        }
        /// <summary>
        /// get number of items in list
        /// </summary>
        public int Length
        {
            get
            {
                return rtb.Lines.Length;
            }
        }
        /// <summary>
        /// get selected string
        /// </summary>
        /// <returns></returns>
        public string getEntry()
        {
            // After selectEntry this is the whole current line; after a manual caret move it may
            // be only part of one, or empty.
            return rtb.SelectedText;
        }

    }


}
